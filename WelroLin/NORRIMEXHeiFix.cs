/*
 * Fits and applies the difference between source and local heights as a constant, a plane or a
 * six-term quadratic surface over grid north and east. Fits use paired source minus target heights
 * and solve least squares through normal equations, writing coefficients into a caller's list. The
 * apply methods evaluate the model and subtract it from source heights. Overloads taking ParaCoord
 * and a type code project B, L input to the source-ellipsoid grid first; code 0 means already
 * grid, and code 2 returns with no output.
 */
using System;
using System.Collections.Generic;

namespace WelroLin
{
    public class NORRIMEXHeiFix
    {

        /// <summary>
        /// Least-squares fit of h = c0 + c1·n + c2·e + c3·n² + c4·e² + c5·n·e, where n and e are
        /// offsets from a false origin, solved as (AᵀA)⁻¹Aᵀh. Six unknowns need at least six
        /// points; with five or fewer, the output list and the false origin are left untouched. The
        /// false origin is returned so evaluation can use the same offsets.
        /// </summary>
        public static void GetABCDEFwhenCurvedSurface(
            List<double> north, List<double> east, List<double> height,
            List<double> abcdefOut, ref double falseNorth, ref double falseEast)
        {
            int count = north.Count;

            if (count <= 5)
            {
                return;
            }

            double[,] arrA = new double[count, 6];
            double[,] arrB = new double[count, 1];
            double falseN = 0, falseE = 0;
            // Shifting by the false origin keeps the squared terms small: a raw north of 3,000,000
            // would square to 9×10¹², swamping the constant column in AᵀA.
            SetKnownValue(north, east, height, arrA, arrB, ref falseN, ref falseE);
            falseNorth = falseN;
            falseEast = falseE;

            Matrix mtxA = new Matrix(arrA);
            Matrix mtxAT = mtxA.Transpose();
            Matrix mtxB = new Matrix(arrB);

            Matrix mtxP = mtxAT.Multiply(mtxA);
            // Inverts the 6×6 normal matrix in place before it multiplies Aᵀh.
            mtxP.InvertGaussJordan();

            Matrix mtxBuf = mtxAT.Multiply(mtxB);
            Matrix mtxX = mtxP.Multiply(mtxBuf);

            abcdefOut.Clear();
            abcdefOut.Add(mtxX[0, 0]);
            abcdefOut.Add(mtxX[0, 1]);
            abcdefOut.Add(mtxX[0, 2]);
            abcdefOut.Add(mtxX[0, 3]);
            abcdefOut.Add(mtxX[0, 4]);
            abcdefOut.Add(mtxX[0, 5]);
        }

        /// <summary>
        /// Fits source minus target height, so heiDes needs at least as many entries as heiSrt. For
        /// example, heights 52.30 and 50.10 give a sample of 2.20. Type 0 fits north and east as
        /// given; other values except 2 treat the inputs as B and L and project them first.
        /// </summary>
        public static void GetABCDEFwhenCurvedSurface(
            ParaCoord pcIn, int typeSrt012NeBlXY, 
            List<double> northSrt, List<double> eastSrt, List<double> heiSrt,
            List<double> heiDes,
            List<double> abcdefOut, ref double falseNorth, ref double falseEast)
        {
            if (northSrt.Count <= 5)
            {
                return;
            }

            List<double> heiUsed = new List<double>();
            for (int i = 0; i < heiSrt.Count; i++)
            {
                double diff = heiSrt[i] - heiDes[i];
                heiUsed.Add(diff);
            }

            if (typeSrt012NeBlXY == 0)
            {
                GetABCDEFwhenCurvedSurface(northSrt, eastSrt, heiUsed, abcdefOut, ref falseNorth, ref falseEast);
                return;
            }
            else if (typeSrt012NeBlXY == 2)
            {
                return;
            }
            List<double> nSrt = new List<double>();
            List<double> eSrt = new List<double>();
            for (int i = 0; i < northSrt.Count; i++)
            {
                double north = 0, east = 0;
                NORRIMEXMainConvert.BLtoNE_srtEllip(pcIn, northSrt[i], eastSrt[i], ref north, ref east);
                nSrt.Add(north);
                eSrt.Add(east);
            }


            GetABCDEFwhenCurvedSurface(nSrt, eSrt, heiUsed, abcdefOut, ref falseNorth, ref falseEast);

        }

        /// <summary>
        /// Writes one row [1, n, e, n², e², n·e] per point into arrA and the matching height into
        /// arrB; both arrays must already have north.Count rows.
        /// </summary>
        private static void SetKnownValue(List<double> north, List<double> east, List<double> height,
            double[,] arrA, double[,] arrB, ref double falseNorth, ref double falseEast)
        {
            int count = north.Count;

            falseNorth = 0;
            falseEast = 0;
            getWestSouthFalseNandFalseE(north, east, ref falseNorth, ref falseEast);
            double xKnow, yknow;
            xKnow = 0;
            yknow = 0;
            for (int j = 0; j < count; j++)
            {
                xKnow = north[j] - falseNorth;
                yknow = east[j] - falseEast;
                arrA[j, 0] = 1;
                arrA[j, 1] = xKnow;
                arrA[j, 2] = yknow;
                arrA[j, 3] = xKnow * xKnow;
                arrA[j, 4] = yknow * yknow;
                arrA[j, 5] = xKnow * yknow;

                arrB[j, 0] = height[j];
            }
        }

        /// <summary>
        /// Takes the smallest north minus 1 and the smallest east as the false origin, so every
        /// shifted north is at least 1 and every shifted east at least 0. For example, norths
        /// 3000100 and 3000050 give falseNorth 3000049. Callers only reach this with more than five
        /// points, so mData[0] exists.
        /// </summary>
        private static void getWestSouthFalseNandFalseE(List<double> north, List<double> east,
            ref double falseNorth, ref double falseEast)
        {
            List<double> mData= new List<double>();
            for (int i = 0; i < north.Count; i++)
            {
                mData.Add(north[i]);
            }
            mData.Sort();
            falseNorth = mData[0]-1;

            mData.Clear();
            for (int i = 0; i < east.Count; i++)
            {
                mData.Add(east[i]);
            }
            mData.Sort();
            falseEast = mData[0];
        }

        /// <summary>
        /// Evaluates the six-term surface at one point after subtracting the false origin used in
        /// the fit. It returns 0 for fewer than six coefficients and ignores entries past the
        /// sixth. For example, coefficients [1.0, 0.001, 0, 0, 0, 0] at 100 m north of the origin
        /// give 1.1.
        /// </summary>
        public static double GetOnePtsHeiWhenOnCurvedSurface(
            double northIn, double eastIn, double fNorth, double fEast, List<double> abcdefIn)
        {
            if (abcdefIn.Count <= 5)
            {
                return 0;
            }

            double[,] abcdef = new double[abcdefIn.Count, 1];
            abcdef[0, 0] = abcdefIn[0];
            abcdef[1, 0] = abcdefIn[1];
            abcdef[2, 0] = abcdefIn[2];
            abcdef[3, 0] = abcdefIn[3];
            abcdef[4, 0] = abcdefIn[4];
            abcdef[5, 0] = abcdefIn[5];

            Matrix matrixAbcdef = new Matrix(abcdef);

            double nKnow, eKnow;
            nKnow = northIn - fNorth;
            eKnow = eastIn - fEast;

            double he = matrixAbcdef[0, 0] + matrixAbcdef[1, 0] * nKnow + matrixAbcdef[2, 0] * eKnow
                + matrixAbcdef[3, 0] * nKnow * nKnow + matrixAbcdef[4, 0] * eKnow * eKnow +
                matrixAbcdef[5, 0] * nKnow * eKnow;

            return he;
        }

        /// <summary>
        /// Returns source height minus surface value. Type 0 uses north and east as given, type 2
        /// returns 0, and other types project B and L on the source ellipsoid first.
        /// </summary>
        public static double GetOnePtsHeiWhenOnCurvedSurface2(
            ParaCoord pcIn,
            int typeSrt012NeBlXY, double northIn, double easIn, double heiSrt,
            double fNorth, double fEast, List<double> abcdefIn)
        {
            if (typeSrt012NeBlXY == 0)
            {
                double heightLocal = GetOnePtsHeiWhenOnCurvedSurface(northIn, easIn, fNorth, fEast, abcdefIn);
                return heiSrt - heightLocal;
            }
            else if (typeSrt012NeBlXY == 2)
            {
                return 0;
            }
            else
            {
                double north = 0, east = 0;
                NORRIMEXMainConvert.BLtoNE_srtEllip(pcIn, northIn, easIn, ref north, ref east);

                return heiSrt - GetOnePtsHeiWhenOnCurvedSurface(north, east, fNorth, fEast, abcdefIn);
            }
        }

        /// <summary>
        /// Appends one local height per point without clearing localHeiOut; easIn and heiSrt must
        /// be at least as long as northIn.
        /// </summary>
        public static void GetOnePtsHeiWhenOnCurvedSurface(
            ParaCoord pcIn, int typeSrt012NeBlXY, List<double> northIn, List<double> easIn, List<double> heiSrt,
            double fNorth, double fEast, List<double> abcdefIn, List<double> localHeiOut)
        {
            for (int i = 0; i < northIn.Count; i++)
            {
                double  temp = GetOnePtsHeiWhenOnCurvedSurface2(pcIn, typeSrt012NeBlXY,
                        northIn[i], easIn[i], heiSrt[i],
                        fNorth, fEast, abcdefIn);
                localHeiOut.Add(temp);
            }
        }

        /// <summary>
        /// Least-squares plane for source minus target height with design rows [n, e, 1], so abcOut
        /// gets the north slope, the east slope and the constant, in that order, appended without
        /// clearing. AᵀA is only invertible with at least three points not on one line.
        /// </summary>
        public static void PlaneHeightFitSrtNorEasAndSubH(
            List<double> northSrt, List<double> eastSrt, List<double> heiSrt,
            List<double> heiDes, List<double> abcOut)
        {
            List<double> heiUsed = new List<double>();
            for (int i = 0; i < heiSrt.Count; i++)
            {
                double diff = heiSrt[i] - heiDes[i];
                heiUsed.Add(diff);
            }

            int count = northSrt.Count;
            double[,] arrA = new double[count, 3];
            double[,] arrB = new double[count, 1];
            double[,] arrX = new double[3, 1];

            for (int i = 0; i < count; i++)
            {
                arrA[i, 0] = northSrt[i];
                arrA[i, 1] = eastSrt[i];
                arrA[i, 2] = 1;

                arrB[i, 0] = heiUsed[i];
            }

            double[,] ATA = new double[3, count];
            double[,] AMulti = new double[3, 3];
            double[,] ATM = new double[3, count];

            CMatrix.AT(arrA, ref ATA);
            CMatrix.Multi(ATA, arrA, ref AMulti);
            CMatrix.Inv(AMulti);
            CMatrix.Multi(AMulti, ATA, ref ATM);
            CMatrix.Multi(ATM, arrB, ref arrX);

            abcOut.Add(arrX[0, 0]);
            abcOut.Add(arrX[1, 0]);
            abcOut.Add(arrX[2, 0]);


        }

        /// <summary>
        /// Projects B and L to the source-ellipsoid grid unless the type code is 0; code 2 returns
        /// with abcOut unchanged.
        /// </summary>
        public static void PlaneHeightFitSrtNorEasAndSubH(
            ParaCoord pcIn, int typeSRT012norBatX,
            List<double> northSrt, List<double> eastSrt, List<double> heiSrt,
            List<double> heiDes, List<double> abcOut)
        {
            if (typeSRT012norBatX == 0)
            {
                PlaneHeightFitSrtNorEasAndSubH(northSrt, eastSrt, heiSrt, heiDes, abcOut);
                return;
            }
            else if (typeSRT012norBatX == 2)
                return;

            List<double> nSrt = new List<double>();
            List<double> eSrt = new List<double>();
            for (int i = 0; i < northSrt.Count; i++)
            {
                double north = 0, east = 0;
                NORRIMEXMainConvert.BLtoNE_srtEllip(pcIn, northSrt[i], eastSrt[i], ref north, ref east);
                nSrt.Add(north);
                eSrt.Add(east);
            }

            PlaneHeightFitSrtNorEasAndSubH(nSrt, eSrt, heiSrt, heiDes, abcOut);
        }

        /// <summary>
        /// Evaluates abcIn[0] + abcIn[1]·north + abcIn[2]·east. When that magnitude reaches 500,
        /// the list has at least five entries and abcIn[3] is nonzero, it re-evaluates with
        /// abcIn[3] and abcIn[4] subtracted as a false origin. The count test runs first, so a
        /// three-term list never reads abcIn[3].
        /// </summary>
        public static double GetHeightCorrectionByPlaneABC(List<double> abcIn, double north, double east)
        {
            double he = abcIn[0] + abcIn[1] * north + abcIn[2] * east;

            if (Math.Abs(he) >=500 && abcIn.Count >= 5 && abcIn[3]!=0 )
            {    
                double nTranslate = north - abcIn[3];
                double eTranslate = east - abcIn[4];
                he = abcIn[0] + abcIn[1] * nTranslate + abcIn[2] * eTranslate;
            }
            return he;
        }

        public static double GetHeightCorrectionByPlaneABC_diffWithHGOs012(List<double> abcIn, double north, double east)
        {
            // Reads the list in the order the plane fit writes it: abcIn[2] is the constant, and
            // abcIn[0] and abcIn[1] are the north and east slopes.
            double he = abcIn[2] + abcIn[0] * north + abcIn[1] * east;

            if (Math.Abs(he) >= 500 && abcIn.Count >= 5 && abcIn[3] != 0)
            {
                double nTranslate = north - abcIn[3];
                double eTranslate = east - abcIn[4];
                he = abcIn[2] + abcIn[0] * nTranslate + abcIn[1] * eTranslate;
            }
            return he;
        }

        /// <summary>
        /// Stores the mean of source minus target height as the only entry; for example,
        /// differences 2.1, 2.3 and 2.2 give 2.2. An empty heiSrt divides 0 by 0 and stores NaN.
        /// </summary>
        public static void CalcHeightConstCorrection(
            List<double> heiSrt, List<double> heiDes, List<double> abcsAout)
        {
            double heABEach = 0;
            for (int i = 0; i < heiSrt.Count; i++)
            {
                heABEach += heiSrt[i] - heiDes[i];
            }
            heABEach /= heiSrt.Count;

            abcsAout.Clear();
            abcsAout.Add(heABEach);
        }

        /// <summary>
        /// Subtracts the plane value, read in the order the plane fit writes it, from the source
        /// height, as the list version does.
        /// </summary>
        public static double GetLocalHeightBySrtAndSubHeiPlaneAbc(
            List<double> abcIn,
            double northSrt, double eastSrt, double heiSrt)
        {

            return heiSrt - GetHeightCorrectionByPlaneABC_diffWithHGOs012(abcIn, northSrt, eastSrt);
        }

        /// <summary>
        /// Clears the output, then subtracts the plane value from each source height, reading the
        /// slopes first and the constant third.
        /// </summary>
        public static void GetLocalHeightBySrtAndSubHeiPlaneAbc(
            List<double> abcIn, List<double> northSrt, List<double> eastSrt, List<double> heiSrt,
            List<double> heiLocalOut)
        {
            heiLocalOut.Clear();
            for (int i = 0; i < northSrt.Count; i++)
            {
                double hePart = GetHeightCorrectionByPlaneABC_diffWithHGOs012(abcIn, northSrt[i], eastSrt[i]);
                double heResult = heiSrt[i] - hePart;
                heiLocalOut.Add(heResult);
            }
        }

        /// <summary>
        /// Type 0 uses north and east as given, type 2 leaves the output untouched, and other types
        /// project B and L first.
        /// </summary>
        public static void GetLocalHeightBySrtAndSubHeiPlaneAbc(
            ParaCoord pcIn, int typeSrtNEorBLorX, List<double> abcIn,
            List<double> northSrt, List<double> eastSrt, List<double> heiSrt,
            List<double> heiLocalOut)
        {
            if (typeSrtNEorBLorX == 0)
            {
                GetLocalHeightBySrtAndSubHeiPlaneAbc(abcIn, northSrt, eastSrt, heiSrt, heiLocalOut);
                return;
            }
            else if (typeSrtNEorBLorX == 2)
                return;

            List<double> nSrt = new List<double>();
            List<double> eSrt = new List<double>();
            for (int i = 0; i < northSrt.Count; i++)
            {
                double north = 0, east = 0;
                NORRIMEXMainConvert.BLtoNE_srtEllip(pcIn, northSrt[i], eastSrt[i], ref north, ref east);
                nSrt.Add(north);
                eSrt.Add(east);
            }

            GetLocalHeightBySrtAndSubHeiPlaneAbc(abcIn, nSrt, eSrt, heiSrt, heiLocalOut);
        }

        /// <summary>
        /// Clears the output and subtracts the stored mean from each source height; for example,
        /// 52.3 with a mean of 2.2 gives 50.1.
        /// </summary>
        public static void GetLocalHeightByConstCorrection(
            List<double> heiSrt, List<double> abcsAinput, List<double> heiLocalOut)
        {
            heiLocalOut.Clear();
            for (int i = 0; i < heiSrt.Count; i++)
            {
                double heiAdd = heiSrt[i] - abcsAinput[0];
                heiLocalOut.Add(heiAdd);
            }


        }
    }

}
