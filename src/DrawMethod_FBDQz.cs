/*
 * Draws a closed eight-vertex outline, keyed "FBDQz", from named numeric parameters. With no
 * numbers it defers to the road builder; otherwise the profile is built in the XZ plane, mirrored
 * in x, rotated about Z, moved to (x, y, z), tagged with every input parameter, and its id
 * appended to tempIds.
 */
using System;
using System.Collections.Generic;
using Mrx.Plugin;

namespace DrawMethod_FBDQz
{
    public class DrawMethod_FBDQz : MainFormWithIterface.IDrawMethod//基本单桥墩方墩身
    {
        public (string[], Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>>) DrawMethod()
        {
            return (new string[] { "FBDQz" }, Draw);
        }

        void Draw(Dictionary<string, string> s, Dictionary<string, double> d, List<ulong> tempIds)
        {
            // An empty numeric dictionary means there is no geometry to draw, so the road builder
            // handles tempIds instead.
            if (d.Count == 0)
            {
                MainFormWithIterface.BuildRoadExtension.BuildRoad(this, tempIds);
                return;
            }

            double st1 = d["B1"];
            double st2 = d["B2"];
            double h1 = d["DQH"];
            // Since h0 is H1 plus 1.5, the top elevation 1.5 - h0 equals -H1; with H1 = 2 the
            // profile starts at z = -2.
            double h0 = d["H1"] + 1.5;
            double c1 = d["Q1"];
            double c2 = d["Q2"];
            double ph = d["QZH"];
            double D1 = d["W1"];
            double x = d["x"];
            double y = d["y"];
            double z = d["z"];
            double northAngle = d["北偏角"];
            double rightAngle = d["右偏角"] * Math.PI / 180;

            // Only 右偏角 is converted from degrees; 北偏角 is added as given, and a quarter turn is
            // subtracted.
            double alpha = northAngle + rightAngle - Math.PI / 2;
            // The outline spans x from D1 - B2 to D1 + Q2 + Q1 + B1 and drops by DQH, then by QZH,
            // below the top.
            Point[] points = new Point[]
             {
                    new Point(D1,0,1.5-h0),     //1墩台点
                    new Point(D1+c2+c1,0,1.5-h0),     //2基础点
                    new Point(D1+ c2+c1,0,1.5-h0-h1),   //3墩身
                    new Point(D1+ c2+c1+st1,0,1.5-h0-h1), //4
                    new Point(D1+c2+c1+st1,0,1.5-h0-h1-ph), //8
                    new Point(D1-st2,0,1.5-h0-h1-ph), //8
                    new Point(D1-st2,0,1.5-h0-h1), //8
                    new Point(D1,0,1.5-h0-h1)  //5
             };

            for (int l = 0; l < points.Length; l++)
            {
                points[l].x *= -1;
            }

            ulong op = CCreateObject.CreatePline(ref points[0], points.Length, true);

            CCreateObject.ObjectTransform_Z(op, alpha);

            CCreateObject.ObjectMove(op, default(Point), new Point(x, y, z));

            foreach (var item in s)
            {
                Tools.AddXData(op, item.Key, item.Value);
            }

            foreach (var item in d)
            {
                Tools.AddXData(op, item.Key, item.Value.ToString());
            }

            tempIds.Add(op);


        }



    }
}
