/*
 * Covers the text files the program reads and writes, and the angle parser and formatter. Settings
 * are saved and read back field by field through reflection. A truncated settings file and a
 * missing one must both be refused. The ellipsoid list and common-point files are parsed, and
 * saved parameter results are checked for their labels, units and decimals. The Dms tests parse
 * and format each angle layout the program uses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WelroLin;
using Xunit;

namespace TelvaRio.Tests
{
    public class SettingsFileTests
    {
        /// <summary>
        /// A GUID prefix gives each call its own file name in the temp directory.
        /// </summary>
        static string Temp(string name)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + name);
        }

        [Fact]
        public void ParaSettingRoundTripsEveryField()
        {
            // The test starts from the shipped settings and checks two of their values before
            // changing them.
            ParaCoord p = Geo.Para();
            Assert.Equal("北京54", p.EllipDesName);
            Assert.Equal(Geo.Rad(113), p.L0, 12);
            // Fields are moved away from the shipped values, so reading back the defaults could
            // not pass the round trip.
            p.ProjectionMethod = 2; p.B0 = Geo.Rad(20.5); p.B1 = Geo.Rad(21.25); p.B2 = Geo.Rad(24.75);
            p.Kprojection = 0.9996; p.NConst = 10; p.EConst = 400000; p.H0 = 35;
            p.IsSouthSemiSphere = true; p.IsUsing7para = true; p.IsBigAngle7 = true;
            p.dx7 = -120.5; p.rx7 = 1.5 * Geo.Sec; p.rz7 = -3.25 * Geo.Sec; p.sc7 = 4.5;
            p.IsUsing4para = true; p.dx4 = 12.5; p.dy4 = -7.25; p.r4 = Geo.Rad(0.5); p.sc4 = 1.00002;
            p.IsUsingHeiFix = true; p.HeiMode = 2; p.abcdefWhenHeight = new List<double> { 1.5, 2e-5, -3e-5, 1e-9, -2e-9, 3e-10 };
            p.SouthWhenFixH = 2500000; p.WestWhenFixH = 470000;
            string path = Temp("ParaCoord.txt");
            CTools.SaveParaSettingTxt(p, path);
            // The saved file must have exactly 42 lines.
            Assert.Equal(42, File.ReadAllLines(path).Length);

            var q = Geo.Para();
            Assert.True(CTools.ReadParaSetting(path, ref q));
            // Reflection compares every public field except the list; doubles may round in the
            // text file, so they only need to agree within 1e-9.
            foreach (var field in typeof(ParaCoord).GetFields().Where(f => f.FieldType != typeof(List<double>)))
            {
                object a = field.GetValue(p), b = field.GetValue(q);
                if (a is double) Assert.True(Math.Abs((double)a - (double)b) < 1e-9, field.Name);
                else Assert.Equal(a, b);
            }
            // The coefficient list is compared element by element.
            Assert.Equal(p.abcdefWhenHeight, q.abcdefWhenHeight);

            // Keeping only 39 of the 42 lines must make the read fail.
            File.WriteAllLines(path, File.ReadAllLines(path).Take(39));
            Assert.False(CTools.ReadParaSetting(path, ref q));
            Assert.False(CTools.ReadParaSetting(Temp("none.txt"), ref q));
        }

        [Fact]
        public void EllipsoidsAndCommonPointsAreRead()
        {
            var ellips = new List<EllipAandF>();
            // In the base directory's Ellipse.txt, entry 0 supplies the WGS84 flattening and entry
            // 1 is 北京54 with a = 6378245.
            Assert.True(CTools.ReadEllips(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Ellipse.txt"), ellips));
            Assert.Equal("北京54", ellips[1].NameEllip);
            Assert.Equal(6378245, ellips[1].A);
            Assert.Equal(298.257223563, ellips[0].F);

            string path = Temp("pts.txt");
            // The second line carries an extra eighth field and is still accepted, giving two
            // points.
            File.WriteAllLines(path, new[] { "P1,30.5,114.2,50.1,3380000.0,500000.0,45.2", "P2,1,2,3,4,5,6,extra" });
            var two = new TwoEllipFor7para();
            Assert.True(CTools.ReadPtsDataFor7para(path, ref two));
            Assert.Equal(2, two.ManyPts.Count);
            Assert.Equal("P1", two.ManyPts[0].Name);
            // The fields map in order: name, then the three source values, then the three target
            // values, so 114.2 lands in srtEorLorY and 45.2 in deshOrHorZ.
            Assert.Equal(114.2, two.ManyPts[0].srtEorLorY);
            Assert.Equal(45.2, two.ManyPts[0].deshOrHorZ);
            // A line with only four fields makes the whole read fail.
            File.WriteAllLines(path, new[] { "P1,1,2,3,4,5,6", "P2,1,2,3" });
            Assert.False(CTools.ReadPtsDataFor7para(path, ref two));
        }

        [Fact]
        public void ParameterResultsAreWrittenInTheirUnits()
        {
            string path = Temp("para.txt");
            var p7 = new NORRIMEX7Para { DX = -120.5, DY = 80.25, DZ = 60.75, WX = 1.5 * Geo.Sec, WY = -2 * Geo.Sec, WZ = 3.25 * Geo.Sec, K = 4.5 };
            CTools.Save7paraToLiString(p7, path);
            string[] lines = File.ReadAllLines(path);
            Assert.Equal("X平移(m): -120.5000", lines[0]);
            Assert.StartsWith("Y旋转(秒): -2.0000000000", lines[4]);
            Assert.StartsWith("尺度(PPM): 4.5000", lines[6]);

            // The rotation is given as Rad(0.5) and written back as 0.5 degrees; the result file
            // has four lines.
            CTools.Save4paraToLiString(new FourPara { Xdelta = 12.5, Ydelta = -7.25, Rotate = Geo.Rad(0.5), Scale = 1.00002 }, path);
            lines = File.ReadAllLines(path);
            Assert.Equal(4, lines.Length);
            Assert.Equal("Y平移(m): -7.2500", lines[1]);
            Assert.StartsWith("坐标系旋转(度): 0.50000000000", lines[2]);
            Assert.StartsWith("尺度(接近1): 1.0000200000", lines[3]);
        }
    }

    public class DmsTests
    {
        /// <summary>
        /// Converts the parsed radians back to degrees, so the expectations read in degrees; a
        /// failed parse fails the test.
        /// </summary>
        static double Deg(string text, Dms.StringType type)
        {
            var d = new Dms();
            Assert.True(d.FromString(text, type));
            return d.Radian * 180 / Math.PI;
        }

        [Fact]
        public void EveryLayoutTheProgramUsesIsParsed()
        {
            Assert.Equal(120.5, Deg("120:30:00.0000", Dms.StringType.DD_MM_SS), 10);
            Assert.Equal(23.135505323, Deg("23.135505323", Dms.StringType.DD_DDDDD), 10);
            Assert.Equal(22 + 30 / 60.0 + 30.123 / 3600, Deg("22.3030123", Dms.StringType.NoSection), 10);
            // "113.0509" is 113° 05′ 09″; a value with no fraction, as in the next line, is whole
            // degrees.
            Assert.Equal(113 + 5 / 60.0 + 9 / 3600.0, Deg("113.0509", Dms.StringType.NoSection), 10);
            Assert.Equal(22, Deg("22", Dms.StringType.NoSection), 10);
            // DDMM_MM puts degrees before the last two integer digits: "12030.5000" is 120° 30.5′.
            Assert.Equal(120.5 + 0.5 / 60, Deg("12030.5000", Dms.StringType.DDMM_MM), 10);
            Assert.Equal(30.25 + 0.25 / 60, Deg("3015.25", Dms.StringType.DDMM_MM), 10);
            Assert.Equal(0.5 * 180 / Math.PI, Deg("0.5", Dms.StringType.Radian), 10);
            // Text that is not a number returns false.
            Assert.False(new Dms().FromString("abc", Dms.StringType.NoSection));
        }

        [Fact]
        public void AnglesAreFormattedBackInEachLayout()
        {
            var d = new Dms { Radian = Geo.Rad(113) };
            // DD_MM_SS writes minutes and seconds as two digits each and seconds with four
            // decimals, so 5° 3′ 7.25″ gives "05:03:07.2500".
            Assert.Equal("113:00:00.0000", d.ToString(Dms.StringType.DD_MM_SS));
            d.Radian = Geo.Rad(5 + 3 / 60.0 + 7.25 / 3600);
            Assert.Equal("05:03:07.2500", d.ToString(Dms.StringType.DD_MM_SS));
            d.Radian = Geo.Rad(30.25 + 0.25 / 60);
            // DDMM_MM writes the minutes with seven decimals.
            Assert.Equal("3015.2500000", d.ToString(Dms.StringType.DDMM_MM));
            d.Radian = 0.5;
            Assert.Equal("0.5", d.ToString(Dms.StringType.Radian));
            // 29.99999999° is 29° 59′ 59.999964″. Rounded to four decimals the seconds become
            // 60.0000, which carries into the minutes and degrees to give "30:00:00.0000".
            d.Radian = Geo.Rad(29.99999999);
            Assert.Equal("30:00:00.0000", d.ToString(Dms.StringType.DD_MM_SS));
        }
    }
}
