/*
 * Plain value type carrying one point's X, Y and Z.
 */
namespace WelroLin
{
    public struct WLSXYZ
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
    }
}
