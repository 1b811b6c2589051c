/*
 * Pairs an ellipsoid's A and F values with a name.
 */
namespace WelroLin
{
    public class EllipAandF
    {
        public double A;
        public double F;
        public string NameEllip="";

    }
}
