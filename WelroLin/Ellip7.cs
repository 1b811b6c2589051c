/*
 * Input for fitting a seven-parameter shift: A and F for the source and target ellipsoids, a
 * coordinate-type code per side, and paired common points.
 */
using System.Collections.Generic;

namespace WelroLin
{
    public class TwoEllipFor7para
    {

        public double SrtEllipA = 0;
        public double SrtEllipF = 0;
        public double DesEllipA = 0;
        public double DesEllipF = 0;

        public int SrtTypeOfNEorBLorXYZ = -1;
        public int DesTypeOfNEorBLorXYZ = -1;

        public List<PtsFor7para> ManyPts = new List<PtsFor7para>();       
    }
    public class PtsFor7para
    {
        public string Name = "";

        /// <summary>
        /// Meaning follows the owning set's type code: north, B or X, and likewise for the other
        /// two.
        /// </summary>
        public double srtNorBorX = 0;
        public double srtEorLorY = 0;
        public double srthOrHorZ = 0;

        public double desNorBorX = 0;
        public double desEorLorY = 0;
        public double deshOrHorZ = 0;
    }
}
