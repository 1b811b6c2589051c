/*
 * Holds a plane four-parameter shift: two offsets, rotation and scale.
 */
namespace WelroLin
{
    public class FourPara
    {
        public double Xdelta;
        public double Ydelta;
        public double Rotate;
        public double Scale;
    }
}
