/*
 * Builds Windows Forms chart series for two plots and appends them to a chart on one of three
 * forms, chosen by a status code of 0, 1 or 2. UpdateLoCurve draws in blue the region bounded by
 * Lo_Min, Lo_Max, Volt_Min, Volt_Max and the constant-power curve Power*1000/i. It draws in red
 * the part of that region from Lo_Min up to Lo_Enter, and places both on chart1. UpdateOLCCurve
 * draws a seven-level step profile from paired Time and Dimming arrays on chart2. Both sample
 * every line as points, take colour and width from Initialize_Setting_Series, and never remove
 * series already on the chart.
 */
using System;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;

namespace GenericHid
{
    class UpdateCurveSeries
    {
        /// <summary>
        /// 根据参数生成色温表顺序列表
        /// </summary>
        /// <param name="Power">功率</param>
        /// <param name="Volt_Max">电压上限</param>
        /// <param name="Volt_Min">电压下限</param>
        /// <param name="Lo_Max">色温上限</param>
        /// <param name="Lo_Min">色温下限</param>
        /// <param name="status">0为主界面，1为只读界面，2为电源读取界面</param>
        public void UpdateLoCurve(int Power, int Volt_Max,int Volt_Min,int Lo_Max, int Lo_Min, int Lo_Enter,int status)
        {
        
            // The blue outline is built from Series1 (left edge), Series2 (right edge), Series3
            // (bottom), Series4 (top) and Series5 (the power curve). Series6 to Series10 repeat
            // that shape in red for the entry value, with Series7 as its right edge and Series10
            // as its curve.
            Series Series1 = new Series();
            Series Series2 = new Series();
            Series Series3 = new Series();
            Series Series4 = new Series();
            Series Series5 = new Series();

            Series Series6 = new Series();
            Series Series7 = new Series();
            Series Series8 = new Series();
            Series Series9 = new Series();
            Series Series10 = new Series();
          
            // Every edge is a spline drawn through one point per integer step, so an edge from 27
            // to 54 holds 28 points.
            Initialize_Setting_Series(Series1,"LoSeries1");
            Initialize_Setting_Series(Series2, "LoSeries1");
            Initialize_Setting_Series(Series3, "LoSeries1");
            Initialize_Setting_Series(Series4, "LoSeries1");
            Initialize_Setting_Series(Series5, "LoSeries1");

            Initialize_Setting_Series(Series6, "LoSeries2");
            Initialize_Setting_Series(Series7, "LoSeries2");
            Initialize_Setting_Series(Series8, "LoSeries2");
            Initialize_Setting_Series(Series9, "LoSeries2");
            Initialize_Setting_Series(Series10, "LoSeries2");
            // This overrides the width 1 that LoSeries2 just set, so the entry line stands out
            // from the other red edges. It must come after the Initialize call, or it would be
            // reset.
            Series7.BorderWidth = 3;

            // These are the y values where the power curve meets Lo_Max and Lo_Enter, kept to
            // three decimals. Example: Power 40 and Lo_Max 1050 give 40000/1050 = 38.095; Lo_Enter
            // 900 gives 44.444. A zero Lo_Max or Lo_Enter throws DivideByZeroException.
            decimal MaxAMaxLo = Math.Round((decimal)(Power) * 1000 / Lo_Max,3);
            decimal MinAEnterLo= Math.Round((decimal)(Power) * 1000 / Lo_Enter, 3);

            // Integer division gives the truncated x where the power curve reaches Volt_Max.
            // Example: Power 40 and Volt_Max 54 give 40000/54 = 740. This x splits the top edge
            // from the curve in both colours.
            int x = Power * 1000 / Volt_Max;

            // The left edge runs the full height, while the right edge stops at MaxAMaxLo because
            // above it the curve bounds the region. With the example values, Series2 takes y from
            // 27 to 38.
            for (int i = Volt_Min; i <= Volt_Max; i++)
            {
                Series1.Points.AddXY(Lo_Min, i);
                    if(i<= MaxAMaxLo)
                         Series2.Points.AddXY(Lo_Max, i);
              
            }

            // The bottom edge spans the full width, while the top edge stops at x, where the curve
            // takes over; in the example Series4 runs from 350 to 740.
            for (int i = Lo_Min; i <= Lo_Max; i++)
            {
                Series3.Points.AddXY(i, Volt_Min);     
                    if(i<=x)
                     Series4.Points.AddXY(i,Volt_Max);

            }
                // The curve runs from x to Lo_Max with y = Power*1000/i. Here x must be positive
                // (Power*1000 at least Volt_Max), or the first step divides by zero. Example: i =
                // 740 gives 54.054 and i = 1050 gives 38.095.
                for (int i = x; i <= Lo_Max; i++)
                {
                    decimal CurrentMA = Math.Round((decimal)(Power * 1000) / i, 3);
                    Series5.Points.AddXY(i, CurrentMA);
                }
                // If Volt_Min is above MaxAMaxLo, Series2 stays empty: there is no right edge to
                // join, so the hyperbola is left open.
                if (Series2.Points.Count > 0)
                {
                    // Appends the point (Lo_Max, top of the truncated right edge), e.g. (1050,
                    // 38), so the curve joins that edge.
                    DataPoint lastPoint = Series2.Points.Last();
                    double CurrentMaxValue = lastPoint.YValues.Last();
                    Series5.Points.AddXY(Lo_Max, CurrentMaxValue );
                }
          


            // When the entry is at or left of x, the red shape is a plain rectangle from Lo_Min to
            // Lo_Enter over the full voltage range, and Series10 stays empty. Example: Lo_Enter
            // 700 with x 740 takes this branch.
            if (Lo_Enter <= x&&Lo_Enter>=Lo_Min)    //不割点
            {
                for (int i = Volt_Min; i <= Volt_Max; i++)
                {
                    Series6.Points.AddXY(Lo_Min, i);
                    Series7.Points.AddXY(Lo_Enter, i);
                }

                for (int i = Lo_Min; i <= Lo_Enter; i++)
                {
                    Series8.Points.AddXY(i, Volt_Min);
                    Series9.Points.AddXY(i, Volt_Max);
                }
             
            }
            else if(Lo_Enter > x&&Lo_Enter<= Lo_Max)  //过割点
            {
                // When the entry is between x and Lo_Max, the red right edge stops at MinAEnterLo,
                // the top edge stops at x, and Series10 follows the curve from x to Lo_Enter.
                // Example: Lo_Enter 900 gives an edge from 27 to 44 and a curve from 740 to 900.
                // An entry outside Lo_Min to Lo_Max fits neither branch, so all red series stay
                // empty but are still added.
                for (int i = Volt_Min; i <= Volt_Max; i++)
                {
                    Series6.Points.AddXY(Lo_Min, i);
                    if (i <= MinAEnterLo)
                        Series7.Points.AddXY(Lo_Enter, i);
                }

                for (int i = Lo_Min; i <= Lo_Enter; i++)
                {
                    Series8.Points.AddXY(i, Volt_Min);
                    if (i <= x)
                        Series9.Points.AddXY(i, Volt_Max);
                }

                // This uses the same sampling as the blue curve but ends at Lo_Enter, and no
                // closing point is appended.
                for (int i = x; i <= Lo_Enter; i++)
                {
                    decimal CurrentMA = Math.Round((decimal)Power * 1000 / i, 3);
                    Series10.Points.AddXY(i, CurrentMA);
                }


            }

            // Each status adds all ten series, empty ones included, to chart1 of the matching
            // form. Any other status discards them.
            switch (status)
            {
                case 0: //添加主界面
                    HomeForm.FrmMy.chart1.Series.Add(Series1);
                    HomeForm.FrmMy.chart1.Series.Add(Series2);
                    HomeForm.FrmMy.chart1.Series.Add(Series3);
                    HomeForm.FrmMy.chart1.Series.Add(Series4);
                    HomeForm.FrmMy.chart1.Series.Add(Series5);

                    HomeForm.FrmMy.chart1.Series.Add(Series6);
                    HomeForm.FrmMy.chart1.Series.Add(Series7);
                    HomeForm.FrmMy.chart1.Series.Add(Series8);
                    HomeForm.FrmMy.chart1.Series.Add(Series9);
                    HomeForm.FrmMy.chart1.Series.Add(Series10);
                    break;
                case 1:   //添加ReadBoxForm界面
                    ReadBoxForm.FrmBox.chart1.Series.Add(Series1);
                    ReadBoxForm.FrmBox.chart1.Series.Add(Series2);
                    ReadBoxForm.FrmBox.chart1.Series.Add(Series3);
                    ReadBoxForm.FrmBox.chart1.Series.Add(Series4);
                    ReadBoxForm.FrmBox.chart1.Series.Add(Series5);

                    ReadBoxForm.FrmBox.chart1.Series.Add(Series6);
                    ReadBoxForm.FrmBox.chart1.Series.Add(Series7);
                    ReadBoxForm.FrmBox.chart1.Series.Add(Series8);
                    ReadBoxForm.FrmBox.chart1.Series.Add(Series9);
                    ReadBoxForm.FrmBox.chart1.Series.Add(Series10);
                    break;
                case 2:   //添加ReadPowerForm界面
                    ReadPowerForm.FrmPower.chart1.Series.Add(Series1);
                    ReadPowerForm.FrmPower.chart1.Series.Add(Series2);
                    ReadPowerForm.FrmPower.chart1.Series.Add(Series3);
                    ReadPowerForm.FrmPower.chart1.Series.Add(Series4);
                    ReadPowerForm.FrmPower.chart1.Series.Add(Series5);

                    ReadPowerForm.FrmPower.chart1.Series.Add(Series6);
                    ReadPowerForm.FrmPower.chart1.Series.Add(Series7);
                    ReadPowerForm.FrmPower.chart1.Series.Add(Series8);
                    ReadPowerForm.FrmPower.chart1.Series.Add(Series9);
                    ReadPowerForm.FrmPower.chart1.Series.Add(Series10);
                    break;
                default:
                    break;
            }

        }
        /// <summary>
        /// Time and Dimming each need at least seven entries. Time[0] to Time[5] are the x
        /// positions where the level changes, and Time[6] is the right end. Dimming[0] applies
        /// before Time[0], Dimming[k] between Time[k-1] and Time[k], and Dimming[6] after Time[5].
        /// </summary>
        public void UpdateOLCCurve(int[] Time,int[] Dimming,int status)
        {
            // Series1 to Series7 hold the horizontal levels. Series8 to Series13 hold the vertical
            // steps that join neighbouring levels at Time[0] to Time[5].
            Series Series1 = new Series();
            Series Series2 = new Series();
            Series Series3 = new Series();
            Series Series4 = new Series();
            Series Series5 = new Series();
            Series Series6 = new Series();
            Series Series7 = new Series();

            Series Series8 = new Series();
            Series Series9 = new Series();
            Series Series10 = new Series();
            Series Series11 = new Series();
            Series Series12 = new Series();
            Series Series13 = new Series();


            Initialize_Setting_Series(Series1, "OLCSeries");
            Initialize_Setting_Series(Series2, "OLCSeries");
            Initialize_Setting_Series(Series3, "OLCSeries");
            Initialize_Setting_Series(Series4, "OLCSeries");
            Initialize_Setting_Series(Series5, "OLCSeries");
            Initialize_Setting_Series(Series6, "OLCSeries");
            Initialize_Setting_Series(Series7, "OLCSeries");

            Initialize_Setting_Series(Series8, "OLCSeries");
            Initialize_Setting_Series(Series9, "OLCSeries");
            Initialize_Setting_Series(Series10, "OLCSeries");
            Initialize_Setting_Series(Series11, "OLCSeries");
            Initialize_Setting_Series(Series12, "OLCSeries");
            Initialize_Setting_Series(Series13, "OLCSeries");

            // x is sampled every 100 units from 0, so a change time that is not a multiple of 100
            // leaves a gap between two levels. When it is a multiple, the point at that time goes
            // to both adjacent series so they meet. Example: Time[0] = 1000 puts (1000,
            // Dimming[0]) in Series1 and (1000, Dimming[1]) in Series2.
            for (int i = 0; i <= Time[6]; i= i+100)
            {
                if(i<=Time[0]) //小于第一个点
                {
                    Series1.Points.AddXY(i, Dimming[0]);
                }
                if(i >= Time[0] && i<= Time[1]) //第一个点和第二个点之间
                {
                    Series2.Points.AddXY(i, Dimming[1]);
                }

                if(i>=Time[1] && i<= Time[2])  //第二个点和第三个点之间
                {
                    Series3.Points.AddXY(i, Dimming[2]);
                }

                if (i >= Time[2] && i <= Time[3])    //第三个点和第四个点之间
                {
                    Series4.Points.AddXY(i, Dimming[3]);
                }

                if (i >= Time[3] && i <= Time[4])   //第四个点和第五个点之间
                {
                    Series5.Points.AddXY(i, Dimming[4]);
                }

                if (i >= Time[4] && i <= Time[5])  //第五个点和第六个点之间
                {
                    Series6.Points.AddXY(i, Dimming[5]);
                }

                // The last level runs from Time[5] to Time[6]. A negative Time[6] skips the whole
                // loop and leaves every level empty.
                if (i >= Time[5])  //第六个点后
                {
                    Series7.Points.AddXY(i, Dimming[6]);
                }

            }

            // Vertical steps are sampled at whole numbers from 0 to 100, so only the part of a
            // step inside that range is drawn.
            for (int i = 0; i <= 100; i++)
            {
                // Each pair is ordered so the step runs from the lower level to the higher one,
                // and equal levels take the else branch and give a single point. Example:
                // Dimming[0] = 100 and Dimming[1] = 70 give points (Time[0], 70) through (Time[0],
                // 100), 31 in all.
                if (Dimming[0] < Dimming[1])
                {
                    if (i >= Dimming[0] && i <= Dimming[1])    //第一个点和第二个点之间
                    {
                        Series8.Points.AddXY(Time[0], i);
                    }
                }
                else
                {

                    if (i >= Dimming[1] && i <= Dimming[0])   //第一个点和第二个点之间
                    {
                        Series8.Points.AddXY(Time[0], i);
                    }

                }
                if (Dimming[1] < Dimming[2])
                {
                    if (i >= Dimming[1] && i <= Dimming[2])   //第二个点和第三个点之间
                    {
                        Series9.Points.AddXY(Time[1], i);
                    }
                }
                else
                {
                    if (i >= Dimming[2] && i <= Dimming[1])   //第二个点和第三个点之间
                    {
                        Series9.Points.AddXY(Time[1], i);
                    }
                }

                if (Dimming[2] < Dimming[3])
                {
                    if (i >= Dimming[2] && i <= Dimming[3])   //第三个点和第四个点之间
                    {
                        Series10.Points.AddXY(Time[2], i);
                    }
                }
                else
                {
                    if (i >= Dimming[3] && i <= Dimming[2])  //第三个点和第四个点之间
                    {
                        Series10.Points.AddXY(Time[2], i);
                    }
                }


                if (Dimming[3] < Dimming[4])
                {
                    if (i >= Dimming[3] && i <= Dimming[4]) //第四个点和第五个点之间
                    Series11.Points.AddXY(Time[3], i);
                }
                else
                {
                    if(i >= Dimming[4] && i <= Dimming[3]) //第四个点和第五个点之间
                        Series11.Points.AddXY(Time[3], i);
                }

                if (Dimming[4] < Dimming[5])
                {
                    if (i >= Dimming[4] && i <= Dimming[5])  //第五个点和第六个点之间
                        Series12.Points.AddXY(Time[4], i);
                }
                else
                {
                    if (i >= Dimming[5] && i <= Dimming[4])  //第五个点和第六个点之间
                        Series12.Points.AddXY(Time[4], i);
                }

                if (Dimming[5] < Dimming[6])
                {
                    if (i >= Dimming[5] && i <= Dimming[6])  //第六个点和第七个点之间
                        Series13.Points.AddXY(Time[5], i);
                }
                else
                {
                    if (i >= Dimming[6] && i <= Dimming[5])  //第六个点和第七个点之间
                        Series13.Points.AddXY(Time[5], i);
                }

            }

            // As in UpdateLoCurve, all thirteen series go to chart2 of the chosen form, and an
            // unknown status adds nothing.
            switch (status)
            {
                case 0:
                    HomeForm.FrmMy.chart2.Series.Add(Series1);
                    HomeForm.FrmMy.chart2.Series.Add(Series2);
                    HomeForm.FrmMy.chart2.Series.Add(Series3);
                    HomeForm.FrmMy.chart2.Series.Add(Series4);
                    HomeForm.FrmMy.chart2.Series.Add(Series5);
                    HomeForm.FrmMy.chart2.Series.Add(Series6);
                    HomeForm.FrmMy.chart2.Series.Add(Series7);

                    HomeForm.FrmMy.chart2.Series.Add(Series8);
                    HomeForm.FrmMy.chart2.Series.Add(Series9);
                    HomeForm.FrmMy.chart2.Series.Add(Series10);
                    HomeForm.FrmMy.chart2.Series.Add(Series11);
                    HomeForm.FrmMy.chart2.Series.Add(Series12);
                    HomeForm.FrmMy.chart2.Series.Add(Series13);
                    break;
                case 1:
                    ReadBoxForm.FrmBox.chart2.Series.Add(Series1);
                    ReadBoxForm.FrmBox.chart2.Series.Add(Series2);
                    ReadBoxForm.FrmBox.chart2.Series.Add(Series3);
                    ReadBoxForm.FrmBox.chart2.Series.Add(Series4);
                    ReadBoxForm.FrmBox.chart2.Series.Add(Series5);
                    ReadBoxForm.FrmBox.chart2.Series.Add(Series6);
                    ReadBoxForm.FrmBox.chart2.Series.Add(Series7);

                    ReadBoxForm.FrmBox.chart2.Series.Add(Series8);
                    ReadBoxForm.FrmBox.chart2.Series.Add(Series9);
                    ReadBoxForm.FrmBox.chart2.Series.Add(Series10);
                    ReadBoxForm.FrmBox.chart2.Series.Add(Series11);
                    ReadBoxForm.FrmBox.chart2.Series.Add(Series12);
                    ReadBoxForm.FrmBox.chart2.Series.Add(Series13);
                    break;
                case 2:
                    ReadPowerForm.FrmPower.chart2.Series.Add(Series1);
                    ReadPowerForm.FrmPower.chart2.Series.Add(Series2);
                    ReadPowerForm.FrmPower.chart2.Series.Add(Series3);
                    ReadPowerForm.FrmPower.chart2.Series.Add(Series4);
                    ReadPowerForm.FrmPower.chart2.Series.Add(Series5);
                    ReadPowerForm.FrmPower.chart2.Series.Add(Series6);
                    ReadPowerForm.FrmPower.chart2.Series.Add(Series7);

                    ReadPowerForm.FrmPower.chart2.Series.Add(Series8);
                    ReadPowerForm.FrmPower.chart2.Series.Add(Series9);
                    ReadPowerForm.FrmPower.chart2.Series.Add(Series10);
                    ReadPowerForm.FrmPower.chart2.Series.Add(Series11);
                    ReadPowerForm.FrmPower.chart2.Series.Add(Series12);
                    ReadPowerForm.FrmPower.chart2.Series.Add(Series13);
                    break;
                default:
                    break;
            }

        }
        /// <summary>
        /// 曲线风格设置
        /// </summary>
        /// <param name="Series"></param>
        /// <param name="status">颜色类型</param>
        public void Initialize_Setting_Series(Series Series,string status)
        {
            // Maps a style name to the spline type, a colour and a width, with value labels off.
            // An unknown name leaves the series unchanged.
            switch (status)
            {
                case "LoSeries1":
                    Series.ChartType = SeriesChartType.Spline;
                    Series.Color = System.Drawing.Color.Blue;
                    Series.BorderWidth = 3;
                    Series.IsValueShownAsLabel = false;
                    break;
                case "LoSeries2":
                    Series.ChartType = SeriesChartType.Spline;
                    Series.Color = System.Drawing.Color.Red;
                    Series.BorderWidth = 1;
                    Series.IsValueShownAsLabel = false;
                    break;
                case "OLCSeries":
                    Series.ChartType = SeriesChartType.Spline;
                    Series.Color = System.Drawing.Color.OrangeRed;
                    Series.BorderWidth = 3;
                    Series.IsValueShownAsLabel = false;
                    break;
                default:
                    break;
            }
        }
    }
}
