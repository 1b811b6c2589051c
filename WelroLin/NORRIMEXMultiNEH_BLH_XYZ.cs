/*
 * Static conversions between geocentric Cartesian XYZ and geodetic latitude, longitude and height,
 * plus Cartesian-to-Cartesian seven-parameter transforms and a plane four-parameter transform.
 * There are two XYZ-to-geodetic routes: deling_XYZtoBLH uses a one-step closed form, while
 * XYZtoBLH passes the flattening to the iterative ConvertCartesianToGeodetic_VelroRio. Geodetic
 * output is in degrees, but BLHtoXYZ expects its angles in radians. The full-rotation
 * seven-parameter transform takes radians, while the small-angle ones take arcseconds; both take
 * the scale in ppm.
 */
using System;

namespace WelroLin
{
    public class NORRIMEXMultiNEH_BLH_XYZ
    {
        /// <summary>
        /// 空间直角坐标转换为大地坐标
        /// </summary>
        /// <param name="a">椭球长半轴</param>
        /// <param name="f">椭球扁率的倒数</param>
        /// <param name="Xin">空间直角坐标X</param>
        /// <param name="Yin">空间直角坐标Y</param>
        /// <param name="Zin">空间直角坐标Z</param>
        /// <param name="latOut">纬度（度）</param>
        /// <param name="longiOut">经度（度）</param>
        /// <param name="heiOut">高度</param>
        /// <returns></returns>
        public static bool deling_XYZtoBLH(double a, double f, double Xin, double Yin, double Zin, ref double latOut,
                                  ref double longiOut, ref double heiOut)
        {
            // f here is the inverse flattening (e.g. 298.257), so 1/f is the flattening and b is
            // the semi-minor axis.
            double rcpf = 1.0 / f;
            double b = a * (1 - (rcpf));
            double dEl2, dEPl2, dW, dE2, dArgument;

            dW = Math.Sqrt((Math.Pow(Xin, 2) + Math.Pow(Yin, 2)));
            // dE2 holds the first eccentricity √(a²−b²)/a and dEl2 the second eccentricity
            // √(a²−b²)/b, both unsquared; they are squared where they are used.
            dE2 = Math.Sqrt(Math.Pow(a, 2) - Math.Pow(b, 2)) / a;
            dEl2 = Math.Sqrt(Math.Pow(a, 2) - Math.Pow(b, 2)) / b;

            dEPl2 = dEl2 * dEl2;
            double R = Math.Sqrt(Math.Pow(dW, 2) + Math.Pow(Zin, 2));
            longiOut = Math.Atan2(Yin, Xin) * 180d / Math.PI;
            // Latitude comes from a single closed-form step through an auxiliary angle, with no
            // iteration or later refinement.
            dArgument = Math.Atan((b * Zin * (1 + (dEl2 * dEl2 * b / R)))
                / (a * dW));
            latOut = Math.Atan((Zin + (dEPl2 * b * Math.Pow(Math.Sin(dArgument), 3)))
                                 / (dW - (dE2 * dE2 * a * Math.Pow(Math.Cos(dArgument), 3))));

            // The height uses latOut while it is still in radians, so the degree conversion has to
            // stay after this line; otherwise the sine and cosine would be taken of degrees.
            heiOut = (dW * Math.Cos(latOut)) + (Zin * Math.Sin(latOut)) -
                 (a * Math.Sqrt(1.0 - Math.Pow(dE2 * Math.Sin(latOut), 2)));
            latOut = latOut * 180 / Math.PI;

            // Always reports success; no input is rejected.
            return true;
        }

        /// <summary>
        /// 将地心直角空间坐标系转换为大地坐标系.
        /// </summary>
        /// <param name="a">椭球长半轴</param>
        /// <param name="f">椭球扁率的倒数</param>
        /// <param name="Xin">测站在地心直角坐标系的X分量值(地心坐标值)</param>
        /// <param name="Yin">测站在地心直角坐标系的Y分量值</param>
        /// <param name="Zin">测站在地心直角坐标系的Z分量值</param>
        /// <param name="latOut">纬度（度）</param>
        /// <param name="longiOut">经度（度）</param>
        /// <param name="heiOut">高度</param>
        /// <returns></returns>
        public static bool XYZtoBLH(double a, double f, double Xin, double Yin, double Zin, ref double latOut,
                               ref double longiOut, ref double heiOut)
        {
            // Passes 1.0/f because the callee takes the flattening, while this method takes its
            // inverse. The callee writes straight into the ref parameters.
            ConvertCartesianToGeodetic_VelroRio(Xin, Yin, Zin, a, 1.0 / f, out latOut, out longiOut, out heiOut);
            return true;
        }

        /// <summary>
        /// 空间直角坐标迭代转换为大地坐标
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <param name="Z"></param>
        /// <param name="a">椭球长半轴</param>
        /// <param name="f">椭球扁率</param>
        /// <param name="Lat">纬度（度）</param>
        /// <param name="Lon">经度（度）</param>
        /// <param name="Hei">高度</param>
        public static void ConvertCartesianToGeodetic_VelroRio(double X, double Y, double Z,
                                                       double a, double f,
                                                  out double Lat, out double Lon, out double Hei)
        {
            // Here f is the flattening, not its inverse, so e2 = 2f − f² is the squared first
            // eccentricity.
            double b = a * (1 - f);
            double e2 = 2 * f - f * f;
            double p = Math.Sqrt(X * X + Y * Y);
            // The start angle is the parametric latitude atan2(Z·a, p·b), which gives a first N
            // close to the final one.
            double theta = Math.Atan2(Z * a, p * b);

            double sinTheta = Math.Sin(theta);
            double cosTheta = Math.Cos(theta);

            double N = a / Math.Sqrt(1.0 - e2 * sinTheta * sinTheta);

            double H = 0.0;
            double old_Latitude = 0.0;

            // At most 10 refinements. Each computes a latitude from the previous sine and N, then
            // a new N and height, and stops once the height changes by less than 1e-10. On that
            // break H keeps the previous pass's value, which differs from the new one by under
            // 1e-10.
            for (int i = 0; i < 10; i++)
            {
                old_Latitude = Math.Atan2(Z + e2 * N * sinTheta, p);
                sinTheta = Math.Sin(old_Latitude);
                cosTheta = Math.Cos(old_Latitude);

                double N1 = a / Math.Sqrt(1.0 - e2 * sinTheta * sinTheta);

                double newH = p / cosTheta - N1;
                if (Math.Abs(newH - H) < 1e-10) break;

                H = newH;
                N = N1;
            }

            Lat = (old_Latitude * 180 / Math.PI);

            // Longitude from atan2 lies in (−180, 180] degrees and does not depend on the
            // iteration.
            Lon = Math.Atan2(Y, X) * 180 / Math.PI;
            Hei = H;


        }

        /// <summary>
        /// 将大地坐标BLH转换为空间坐标系XYZ
        /// 公式和程序，p122，（3-92）
        /// </summary>
        /// <param name="a">长半轴</param>
        /// <param name="f">椭球扁率的倒数</param>
        /// <param name="Bin">纬度</param>
        /// <param name="Lin">经度</param>
        /// <param name="Hin">大地高</param>
        /// <param name="Xout">空间直角坐标</param>
        /// <param name="Yout">空间直角坐标</param>
        /// <param name="Zout">空间直角坐标</param>
        /// <returns></returns>
        public static bool BLHtoXYZ(double a, double f, double Bin, double Lin, double Hin, ref double Xout,
                               ref double Yout, ref double Zout)
        {
            // f is the inverse flattening here as well. Bin and Lin go straight into Math.Sin and
            // Math.Cos, so they must be in radians, unlike the degrees returned by the
            // XYZ-to-geodetic methods.
            double rcpf = 1.0 / f;
            double b = a * (1 - (rcpf)); //短半轴

            double E2, N;

            //p121求第一偏心率
            E2 = Math.Sqrt(Math.Pow(a, 2) - (Math.Pow(b, 2))) / (a);

            //卯酉圈曲率半径 a/sqrt(1-e*e*sin(B)*sin(B))
            N = a / Math.Sqrt(1 - (E2 * E2 * Math.Sin(Bin) * Math.Sin(Bin)));

            // The X and Y components use (N + H)·cos B, while Z uses N(1 − e²) + H, where E2 here
            // is e itself and gets squared.
            Xout = (N + Hin) * Math.Cos(Bin) * Math.Cos(Lin);
            Yout = (N + Hin) * Math.Cos(Bin) * Math.Sin(Lin);
            Zout = (N * (1 - (E2 * E2)) + Hin) * Math.Sin(Bin);

            // Always returns true.
            return true;
        }



        /// <summary>
        /// 用布尔莎七参数（旋转角为弧度）转换空间直角坐标
        /// http://en.wikipedia.org/wiki/Helmert_transformation_of_coordinates
        /// </summary>
        public static void XYZtoXYZ_By7BigPara_Bursa(double dX, double dY, double dZ, double wX, double wY, double wZ,
                         double scLike975, ref double XinOut, ref double YinOut, ref double ZinOut)
        {
            // Same rotation matrix and order of steps as calcNewPointBy7BigPara (rotate, scale in
            // ppm, translate), so parameters from NORRIMEXBig7ParaCaculator can be applied here
            // directly.
            double d1 = Math.Cos(wY) * Math.Cos(wZ);
            double d2 = Math.Cos(wY) * Math.Sin(wZ);
            double d3 = -Math.Sin(wY);
            double d4 = Math.Sin(wX) * Math.Sin(wY) * Math.Cos(wZ) - Math.Cos(wX) * Math.Sin(wZ);
            double d5 = Math.Sin(wX) * Math.Sin(wY) * Math.Sin(wZ) + Math.Cos(wX) * Math.Cos(wZ);
            double d6 = Math.Sin(wX) * Math.Cos(wY);
            double d7 = Math.Cos(wX) * Math.Sin(wY) * Math.Cos(wZ) + Math.Sin(wX) * Math.Sin(wZ);
            double d8 = Math.Cos(wX) * Math.Sin(wY) * Math.Sin(wZ) - Math.Sin(wX) * Math.Cos(wZ);
            double d9 = Math.Cos(wX) * Math.Cos(wY);

            // All three rotated values are computed from the inputs before any ref parameter is
            // overwritten, because each output depends on all three inputs.
            double dX0 = d1 * XinOut + d2 * YinOut + d3 * ZinOut;
            double dY0 = d4 * XinOut + d5 * YinOut + d6 * ZinOut;
            double dZ0 = d7 * XinOut + d8 * YinOut + d9 * ZinOut;

            //缩放
            dX0 = dX0 * (1.0 + (scLike975 * 1e-6));
            // scLike975 is in ppm: 3 gives a factor of 1.000003.
            dY0 = dY0 * (1.0 + (scLike975 * 1e-6));
            dZ0 = dZ0 * (1.0 + (scLike975 * 1e-6));

            dX0 = dX0 + dX;
            dY0 = dY0 + dY;
            dZ0 = dZ0 + dZ;

            XinOut = dX0;
            YinOut = dY0;
            ZinOut = dZ0;
        }

        /// <summary>
        /// Linearized small-rotation transform. The angles arrive in arcseconds, only the identity
        /// part is multiplied by the scale, and the cross terms are not. Results go to X1, Y1 and
        /// Z1, and the inputs are left as they were.
        /// </summary>
        public static void XYZtoXYZ_Small(double dX, double dY, double dZ, double wX, double wY, double wZ,
                double scLike975, double X, double Y, double Z, ref double X1, ref double Y1, ref double Z1)
        {
            double _X, _Y, _Z;
            double ex, ey, ez;
            // Converts arcseconds to radians: 1″ is about 4.848e-6 rad.
            ex = wX / 3600.0 / 180.0 * Math.PI;
            ey = wY / 3600.0 / 180.0 * Math.PI;
            ez = wZ / 3600.0 / 180.0 * Math.PI;

            // Each output is the scaled coordinate plus small rotation terms built from the other
            // two axes; for example, X gains ez·Y and loses ey·Z.
            _X = dX + ((1.0 + scLike975 * 1.0E-6) * X) + (ez * Y) - (ey * Z);
            _Y = dY + ((1.0 + scLike975 * 1.0E-6) * Y) - (ez * X) + (ex * Z);
            _Z = dZ + ((1.0 + scLike975 * 1.0E-6) * Z) + (ey * X) - (ex * Y);
             
            X1 = _X;
            Y1 = _Y;
            Z1 = _Z;
        }

        /// <summary>
        /// In-place overload of the same transform. The results are buffered in _X, _Y and _Z so
        /// that each line still reads the original inputs.
        /// </summary>
        public static void XYZtoXYZ_Small(double dX, double dY, double dZ, double wX, double wY, double wZ,
         double scLike975, ref double XinOut, ref double YinOut, ref double ZinOut)
        {
            double _X, _Y, _Z;
            double ex, ey, ez;
            ex = wX / 3600.0 / 180.0 * Math.PI;
            ey = wY / 3600.0 / 180.0 * Math.PI;
            ez = wZ / 3600.0 / 180.0 * Math.PI;

            _X = dX + ((1.0 + scLike975 * 1.0E-6) * XinOut) + (ez * YinOut) - (ey * ZinOut);
            _Y = dY + ((1.0 + scLike975 * 1.0E-6) * YinOut) - (ez * XinOut) + (ex * ZinOut);
            _Z = dZ + ((1.0 + scLike975 * 1.0E-6) * ZinOut) + (ey * XinOut) - (ex * YinOut);

            XinOut = _X;
            YinOut = _Y;
            ZinOut = _Z;
        }

        /// <summary>
        /// Plane similarity transform: rotate by rotate radians, scale by the factor sc (not ppm),
        /// then translate. For example, rotate 0 with sc 1 leaves only the shift by dX and dY.
        /// </summary>
        public static void ConvertXyToXyByFourPara(double xIn, double yIn, double dX, double dY, double rotate
           , double sc, ref double xOut, ref double yOut)
        {
            xOut = dX + sc * xIn * Math.Cos(rotate) - sc * yIn * Math.Sin(rotate);
            yOut = dY + sc * xIn * Math.Sin(rotate) + sc * yIn * Math.Cos(rotate);
        }

    }
}
