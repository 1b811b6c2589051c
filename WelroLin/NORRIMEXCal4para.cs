/*
 * Fits the plane four-parameter shift that NORRIMEXMultiNEH_BLH_XYZ.ConvertXyToXyByFourPara
 * applies, N' = dX + s(N cos r − E sin r), E' = dY + s(N sin r + E cos r), to common points by
 * least squares, and lists each point's residuals. Type codes as in NORRIMEXCal7BigAndSmall: 0
 * plane N/E as given, 1 B/L in radians, 2 X/Y/Z; geodetic input is projected on its own side's
 * ellipsoid first.
 */
using System;
using System.Collections.Generic;

namespace WelroLin
{
    public class NORRIMEXCal4para
    {
        /// <summary>
        /// Two points are enough. With a = s cos r and b = s sin r the model is linear, and the
        /// least-squares a and b come from the points reduced to their centroids.
        /// </summary>
        public static FourPara Cal4Para(ParaCoord paraCo, int srtType, int desType
            , List<double> norBXsrt, List<double> easLYsrt, List<double> heiHZsrt
            , List<double> norBXdes, List<double> easLYdes, List<double> heiHZdes)
        {
            List<double> nSrt = new List<double>(), eSrt = new List<double>();
            List<double> nDes = new List<double>(), eDes = new List<double>();
            ToPlane(paraCo, srtType, true, norBXsrt, easLYsrt, heiHZsrt, nSrt, eSrt);
            ToPlane(paraCo, desType, false, norBXdes, easLYdes, heiHZdes, nDes, eDes);

            int count = nDes.Count;
            double nS = 0, eS = 0, nD = 0, eD = 0;
            for (int i = 0; i < count; i++)
            {
                nS += nSrt[i]; eS += eSrt[i]; nD += nDes[i]; eD += eDes[i];
            }
            nS /= count; eS /= count; nD /= count; eD /= count;
            double sumSq = 0, sumA = 0, sumB = 0;
            for (int i = 0; i < count; i++)
            {
                double n = nSrt[i] - nS, e = eSrt[i] - eS, n1 = nDes[i] - nD, e1 = eDes[i] - eD;
                sumSq += n * n + e * e;
                sumA += n * n1 + e * e1;
                sumB += n * e1 - e * n1;
            }
            double a = sumA / sumSq, b = sumB / sumSq;

            FourPara result = new FourPara();
            result.Xdelta = nD - a * nS + b * eS;
            result.Ydelta = eD - b * nS - a * eS;
            result.Rotate = Math.Atan2(b, a);
            result.Scale = Math.Sqrt(a * a + b * b);
            return result;
        }

        /// <summary>
        /// Appends target minus transformed source, in N and in E, for each point.
        /// </summary>
        public static void GetCanChaWhen4para(ParaCoord paraCo, FourPara fourIn, int srtType, int desType
            , List<double> norBXsrt, List<double> easLYsrt, List<double> heiHZsrt
            , List<double> norBXdes, List<double> easLYdes, List<double> heiHZdes
            , List<double> errNout, List<double> errEout)
        {
            List<double> nSrt = new List<double>(), eSrt = new List<double>();
            List<double> nDes = new List<double>(), eDes = new List<double>();
            ToPlane(paraCo, srtType, true, norBXsrt, easLYsrt, heiHZsrt, nSrt, eSrt);
            ToPlane(paraCo, desType, false, norBXdes, easLYdes, heiHZdes, nDes, eDes);
            double nOut = 0, eOut = 0;
            for (int i = 0; i < nDes.Count; i++)
            {
                NORRIMEXMultiNEH_BLH_XYZ.ConvertXyToXyByFourPara(nSrt[i], eSrt[i],
                    fourIn.Xdelta, fourIn.Ydelta, fourIn.Rotate, fourIn.Scale, ref nOut, ref eOut);
                errNout.Add(nDes[i] - nOut);
                errEout.Add(eDes[i] - eOut);
            }
        }

        private static void ToPlane(ParaCoord paraCo, int type, bool isSrt,
            List<double> norBX, List<double> easLY, List<double> heiHZ, List<double> nOut, List<double> eOut)
        {
            double a = isSrt ? paraCo.ElliSrtA : paraCo.ElliDesA;
            double f = isSrt ? paraCo.ElliSrtF : paraCo.ElliDesF;
            for (int i = 0; i < norBX.Count; i++)
            {
                double B = norBX[i], L = easLY[i], H = 0, nor = B, eas = L;
                if (type == 2)
                {
                    NORRIMEXMultiNEH_BLH_XYZ.XYZtoBLH(a, f, norBX[i], easLY[i], heiHZ[i], ref B, ref L, ref H);
                    B = B * Math.PI / 180;
                    L = L * Math.PI / 180;
                }
                if (type == 1 || type == 2)
                {
                    if (isSrt)
                        NORRIMEXMainConvert.BLtoNE_srtEllip(paraCo, B, L, ref nor, ref eas);
                    else
                        NORRIMEXMainConvert.BLtoNE_desEllip(paraCo, B, L, ref nor, ref eas);
                }
                nOut.Add(nor);
                eOut.Add(eas);
            }
        }
    }
}
