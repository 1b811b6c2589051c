/*
 * Plain value type grouping the DX, DY, DZ shifts, scale K and the W-named angle terms of a
 * seven-parameter shift, plus two extra fields; it holds no logic.
 */
namespace WelroLin
{
    public struct NORRIMEX7Para
    {
        public double EncryptionPWD;
        public int IsEncrypted;

        public double DX { get; set; }
        public double DY { get; set; }
        public double DZ { get; set; }
        public double K { get; set; }
        public double sWX2 { get; set; }
        public double sWY { get; set; }
        public double sWZ { get; set; }
        public double WX { get; set; }
        public double WY { get; set; }
        public double WZ { get; set; }
    }
}
