/*
 * Chooses the time-axis tick spacing and a rounded start date for the ticks, and turns a pair of
 * dates into a bounded or zoomed view of the time axis. CalculTimeIntervalle measures the visible
 * span and, when the axis is automatic, maps it to an index from 0 (coarsest) to 24 (finest) on
 * pChartXAxis. It then sets TimeIntervalle in seconds for that index and rounds debutPeriode down
 * to a matching boundary, unless the axis shows relative time. RecadrerTemps stores start and end
 * bounds on the axis and repaints, while BornerTemps derives zoomX and originX from periodeSec,
 * debutPeriode and the width of timeLocRegion.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ElvaLia
{
    public partial class Chart
    {
        // Calcule l'intervalle de graduation et une date de départ arrondie à partir de debutPeriode, pour avoir des graduations sur des dates plus simples à lire (ex. "12/07/2018" au lieu de "12/07/2018 11:14:57")
        private DateTime CalculTimeIntervalle(DateTime firstVisibleDate, DateTime lastVisibleDate)
        {
            // The returned date is always derived from debutPeriode; the two visible dates only
            // decide which interval is chosen.
            DateTime tmpDat = debutPeriode;
            // On dégrossis en repartant depuis l'origine : on supprime les millisecondes pour que, dans le cas d'un temps absolu, on ai des graduations rondes.
            if (!pChartXAxis.TempsRelatif)
                while (tmpDat.Millisecond != 0) tmpDat = tmpDat.AddMilliseconds(-1);
            // Calcul de la valeur de tCount en fonction de l'amplitude du zoom actuel (SEULEMENT si l'axe des temps n'est pas geré manuellement et est en mode automatique)
            if (pChartXAxis.IntervalleAuto)
            {
                // diffHour receives the span in days and diffDays the span in hours; the branches
                // below compare them in those units, e.g. a 3-day view gives diffHour = 3 and
                // diffDays = 72.
                double diffHour = (lastVisibleDate.Subtract(firstVisibleDate)).TotalDays;
                double diffDays = (lastVisibleDate.Subtract(firstVisibleDate)).TotalHours;
                double diffMin = (lastVisibleDate.Subtract(firstVisibleDate)).TotalMinutes;
                double diffSec = (lastVisibleDate.Subtract(firstVisibleDate)).TotalSeconds;
                // Every non-negative span reaches one of the assignments below. A reversed range
                // gives negative totals, which fail each ">=" test, fall to the seconds branch and
                // keep index 24.
                pChartXAxis.TimeIntervalleIndex = 24;
                // Spans of 180 days or more get the four coarsest indexes (0 to 3), which are also
                // the only ones whose rounding goes back to the 1st of a month or to January.
                if (diffHour >= 180)
                {
                    if (diffHour < 240) pChartXAxis.TimeIntervalleIndex = 3;
                    else if (diffHour < 480) pChartXAxis.TimeIntervalleIndex = 2;
                    else if (diffHour < 960) pChartXAxis.TimeIntervalleIndex = 1;
                    else pChartXAxis.TimeIntervalleIndex = 0;
                }
                else
                {
                    // At least 4 days and under 180 days, so indexes 4 to 8 (1 to 15 days) always
                    // match here.
                    if (diffHour >= 4)
                    {
                        if (diffHour < 10) pChartXAxis.TimeIntervalleIndex = 8;
                        else if (diffHour < 20) pChartXAxis.TimeIntervalleIndex = 7;
                        else if (diffHour < 60) pChartXAxis.TimeIntervalleIndex = 6;
                        else if (diffHour < 120) pChartXAxis.TimeIntervalleIndex = 5;
                        else if (diffHour < 180) pChartXAxis.TimeIntervalleIndex = 4;
                    }
                    else
                    {
                        // Here the span is under 4 days, so under 96 hours. For example, 72 hours
                        // fails the < 10, < 20 and < 48 tests and gets index 9, a 12-hour
                        // interval.
                        if (diffDays >= 6)
                        {
                            if (diffDays < 10) pChartXAxis.TimeIntervalleIndex = 12;
                            else if (diffDays < 20) pChartXAxis.TimeIntervalleIndex = 11;
                            else if (diffDays < 48) pChartXAxis.TimeIntervalleIndex = 10;
                            else if (diffDays < 96) pChartXAxis.TimeIntervalleIndex = 9;
                        }
                        else
                        {
                            // Here the span is under 6 hours, so under 360 minutes, and one of the
                            // minute branches always matches when diffMin is 6 or more.
                            if (diffMin >= 6)
                            {
                                if (diffMin < 10) pChartXAxis.TimeIntervalleIndex = 18;
                                else if (diffMin < 20) pChartXAxis.TimeIntervalleIndex = 17;
                                else if (diffMin < 60) pChartXAxis.TimeIntervalleIndex = 16;
                                else if (diffMin < 120) pChartXAxis.TimeIntervalleIndex = 15;
                                else if (diffMin < 180) pChartXAxis.TimeIntervalleIndex = 14;
                                else if (diffMin < 360) pChartXAxis.TimeIntervalleIndex = 13;
                            }
                            else
                            {
                                // Here diffMin is under 6, so diffSec is under 360 and one branch
                                // always matches; anything below 10 s, negative spans included,
                                // gets index 24.
                                if (diffSec < 10) pChartXAxis.TimeIntervalleIndex = 24;
                                else if (diffSec < 20) pChartXAxis.TimeIntervalleIndex = 23;
                                else if (diffSec < 60) pChartXAxis.TimeIntervalleIndex = 22;
                                else if (diffSec < 120) pChartXAxis.TimeIntervalleIndex = 21;
                                else if (diffSec < 180) pChartXAxis.TimeIntervalleIndex = 20;
                                else if (diffSec < 360) pChartXAxis.TimeIntervalleIndex = 19;
                            }
                        }
                    }
                }
            }
            // When IntervalleAuto is off, the date is rounded with the index already set on the
            // axis and the interval the caller set is kept. An index outside 0 to 24 matches no
            // case, which leaves TimeIntervalle and the date as they were.
            long intervalleFixe = pChartXAxis.TimeIntervalle;
            // Each case sets the interval in seconds and, for absolute time, steps tmpDat
            // backwards one unit at a time until the smaller fields are zero or a multiple of the
            // interval. Each step only changes its own field and larger ones, so clearing seconds
            // first and then minutes leaves the earlier work intact.
            switch (pChartXAxis.TimeIntervalleIndex)
            {
                // 12/07/2018 11:14:57 --> 1 Jul 2018
                case 3: pChartXAxis.TimeIntervalle = 2592000;
                    // 2592000 s is 30 days. Going back day by day to the 1st can cross into the
                    // previous month only if the date was already before the 1st, which cannot
                    // happen, so the month is kept.
                    if (!pChartXAxis.TempsRelatif)
                    {
                        while (tmpDat.Second != 0) tmpDat = tmpDat.AddSeconds(-1);
                        while (tmpDat.Minute != 0) tmpDat = tmpDat.AddMinutes(-1);
                        while (tmpDat.Hour != 0) tmpDat = tmpDat.AddHours(-1);
                        while (tmpDat.Day != 1) tmpDat = tmpDat.AddDays(-1); //Si TUC, 1 du mois                
                    }
                    break;
                // 12/07/2018 11:14:57 --> 1 Jan 2018
                case 2: pChartXAxis.TimeIntervalle = 7776000;
                    // 7776000 s is 90 days. The day is brought to 1 before stepping months back,
                    // so AddMonths never has to shorten a 31st to fit a shorter month. The result
                    // is January 1st of the same year.
                    if (!pChartXAxis.TempsRelatif)
                    {
                        while (tmpDat.Second != 0) tmpDat = tmpDat.AddSeconds(-1);
                        while (tmpDat.Minute != 0) tmpDat = tmpDat.AddMinutes(-1);
                        while (tmpDat.Hour != 0) tmpDat = tmpDat.AddHours(-1);
                        while (tmpDat.Day != 1) tmpDat = tmpDat.AddDays(-1);//Si TUC, 1 du mois
                        while (tmpDat.Month != 1) tmpDat = tmpDat.AddMonths(-1);//Si TUC, 1 janvier
                    }
                    break;
                // 12/07/2018 11:14:57 --> 1 Jan 2018
                case 1: pChartXAxis.TimeIntervalle = 15552000;
                    if (!pChartXAxis.TempsRelatif)
                    {
                        while (tmpDat.Second != 0) tmpDat = tmpDat.AddSeconds(-1);
                        while (tmpDat.Minute != 0) tmpDat = tmpDat.AddMinutes(-1);
                        while (tmpDat.Hour != 0) tmpDat = tmpDat.AddHours(-1);
                        while (tmpDat.Day != 1) tmpDat = tmpDat.AddDays(-1);//Si TUC, 1 du mois
                        while (tmpDat.Month != 1) tmpDat = tmpDat.AddMonths(-1);//Si TUC, 1 janvier
                    }
                    break;
                // 12/07/2018 11:14:57 --> 2018
                case 0: pChartXAxis.TimeIntervalle = 31536000;
                    // 31536000 s is 365 days; the rounding is the same as for indexes 1 and 2,
                    // i.e. midnight on January 1st.
                    if (!pChartXAxis.TempsRelatif)
                    {
                        while (tmpDat.Second != 0) tmpDat = tmpDat.AddSeconds(-1);
                        while (tmpDat.Minute != 0) tmpDat = tmpDat.AddMinutes(-1);
                        while (tmpDat.Hour != 0) tmpDat = tmpDat.AddHours(-1);
                        while (tmpDat.Day != 1) tmpDat = tmpDat.AddDays(-1);//Si TUC, 1 du mois
                        while (tmpDat.Month != 1) tmpDat = tmpDat.AddMonths(-1);//Si TUC, 1 janvier
                    }
                    break;
                // 12/07/2018 11:14:57 --> 12 Jul
                case 8: pChartXAxis.TimeIntervalle = 86400;
                    // Indexes 8 to 4 (1, 2, 5, 10 and 15 days) all round only to midnight of the
                    // same day; the interval length is not used to align the day number.
                    if (!pChartXAxis.TempsRelatif)
                    {
                        while (tmpDat.Second != 0) tmpDat = tmpDat.AddSeconds(-1);
                        while (tmpDat.Minute != 0) tmpDat = tmpDat.AddMinutes(-1);
                        while (tmpDat.Hour != 0) tmpDat = tmpDat.AddHours(-1);
                    }
                    break;


                // 12/07/2018 11:14:57 --> 12 Jul
                case 7: pChartXAxis.TimeIntervalle = 172800;
                    if (!pChartXAxis.TempsRelatif)
                    {
                        while (tmpDat.Second != 0) tmpDat = tmpDat.AddSeconds(-1);
                        while (tmpDat.Minute != 0) tmpDat = tmpDat.AddMinutes(-1);
                        while (tmpDat.Hour != 0) tmpDat = tmpDat.AddHours(-1);
                    }
                    break;
                // Intervalle t de 5 jours : 12/07/2018 11:14:57 --> 12 Jul
                case 6: pChartXAxis.TimeIntervalle = 432000;
                    if (!pChartXAxis.TempsRelatif)
                    {
                        while (tmpDat.Second != 0) tmpDat = tmpDat.AddSeconds(-1);
                        while (tmpDat.Minute != 0) tmpDat = tmpDat.AddMinutes(-1);
                        while (tmpDat.Hour != 0) tmpDat = tmpDat.AddHours(-1);
                    }
                    break;
                // Intervalle t de 10 jours : 12/07/2018 11:14:57 --> 12 Jul
                case 5: pChartXAxis.TimeIntervalle = 864000;
                    if (!pChartXAxis.TempsRelatif)
                    {
                        while (tmpDat.Second != 0) tmpDat = tmpDat.AddSeconds(-1);
                        while (tmpDat.Minute != 0) tmpDat = tmpDat.AddMinutes(-1);
                        while (tmpDat.Hour != 0) tmpDat = tmpDat.AddHours(-1);
                    }
                    break;
                // Intervalle t de 15 jours : 12/07/2018 11:14:57 --> 12 Jul
                case 4: pChartXAxis.TimeIntervalle = 1296000;
                    if (!pChartXAxis.TempsRelatif)
                    {
                        while (tmpDat.Second != 0) tmpDat = tmpDat.AddSeconds(-1);
                        while (tmpDat.Minute != 0) tmpDat = tmpDat.AddMinutes(-1);
                        while (tmpDat.Hour != 0) tmpDat = tmpDat.AddHours(-1);
                    }
                    break;


                // t = 1h --> 12/07/2018 11:14:57 --> 11:00
                case 12: pChartXAxis.TimeIntervalle = 3600;
                    // 3600 s; only seconds and minutes are cleared, so 11:14:57 becomes 11:00:00.
                    if (!pChartXAxis.TempsRelatif)
                    {
                        while (tmpDat.Second != 0) tmpDat = tmpDat.AddSeconds(-1);
                        while (tmpDat.Minute != 0) tmpDat = tmpDat.AddMinutes(-1);
                    }
                    break;
                // t = 2h --> 12/07/2018 11:14:57 --> 10H00
                case 11: pChartXAxis.TimeIntervalle = 7200;
                    // Stepping back whole hours until Hour is even can cross midnight only from
                    // hour 1 to 0, so the day is unchanged. The same holds for the % 6 and % 12
                    // cases below, which reach 06:00 or 00:00 from 11:14:57.
                    if (!pChartXAxis.TempsRelatif)
                    {
                        while (tmpDat.Second != 0) tmpDat = tmpDat.AddSeconds(-1);
                        while (tmpDat.Minute != 0) tmpDat = tmpDat.AddMinutes(-1);
                        while (tmpDat.Hour % 2 != 0) tmpDat = tmpDat.AddHours(-1);
                    }
                    break;


                // t = 6h --> 12/07/2018 11:14:57 --> 06H00
                case 10: pChartXAxis.TimeIntervalle = 21600;
                    if (!pChartXAxis.TempsRelatif)
                    {
                        while (tmpDat.Second != 0) tmpDat = tmpDat.AddSeconds(-1);
                        while (tmpDat.Minute != 0) tmpDat = tmpDat.AddMinutes(-1);
                        while (tmpDat.Hour % 6 != 0) tmpDat = tmpDat.AddHours(-1);
                    }
                    break;
                // t = 12h --> 12/07/2018 11:14:57 --> 00H00
                case 9: pChartXAxis.TimeIntervalle = 43200;
                    if (!pChartXAxis.TempsRelatif)
                    {
                        while (tmpDat.Second != 0) tmpDat = tmpDat.AddSeconds(-1);
                        while (tmpDat.Minute != 0) tmpDat = tmpDat.AddMinutes(-1);
                        while (tmpDat.Hour % 12 != 0) tmpDat = tmpDat.AddHours(-1);
                    }
                    break;

                
                // 12/07/2018 11:14:57 --> 12/07/2018 11:14 
                case 18: pChartXAxis.TimeIntervalle = 60;
                    // 60 s interval: only the seconds are cleared.
                    if (!pChartXAxis.TempsRelatif)
                        while (tmpDat.Second != 0) tmpDat = tmpDat.AddSeconds(-1);
                    break;
                // 12/07/2018 11:14:57 --> 12/07/2018 11:14 
                case 17: pChartXAxis.TimeIntervalle = 120;
                    if (!pChartXAxis.TempsRelatif)
                    {
                        while (tmpDat.Second != 0) tmpDat = tmpDat.AddSeconds(-1);
                        while (tmpDat.Minute % 2 != 0) tmpDat = tmpDat.AddMinutes(-1);
                    }
                    break;
                // 12/07/2018 11:14:57 --> 12/07/2018 11:10 
                case 16: pChartXAxis.TimeIntervalle = 300;
                    if (!pChartXAxis.TempsRelatif)
                    {
                        while (tmpDat.Second != 0) tmpDat = tmpDat.AddSeconds(-1);
                        while (tmpDat.Minute % 5 != 0) tmpDat = tmpDat.AddMinutes(-1);
                    }
                    break;
                // 12/07/2018 11:14:57 --> 12/07/2018 11:10 
                case 15: pChartXAxis.TimeIntervalle = 600;
                    if (!pChartXAxis.TempsRelatif)
                    {
                        while (tmpDat.Second != 0) tmpDat = tmpDat.AddSeconds(-1);
                        while (tmpDat.Minute % 10 != 0) tmpDat = tmpDat.AddMinutes(-1);
                    }
                    break;
                // 12/07/2018 11:14:57 --> 12/07/2018 11:00 
                case 14: pChartXAxis.TimeIntervalle = 900;
                    if (!pChartXAxis.TempsRelatif)
                    {
                        while (tmpDat.Second != 0) tmpDat = tmpDat.AddSeconds(-1);
                        while (tmpDat.Minute % 15 != 0) tmpDat = tmpDat.AddMinutes(-1);
                    }
                    break;
                // 12/07/2018 11:14:57 --> 12/07/2018 11:00 
                case 13: pChartXAxis.TimeIntervalle = 1800;
                    if (!pChartXAxis.TempsRelatif)
                    {
                        while (tmpDat.Second != 0) tmpDat = tmpDat.AddSeconds(-1);
                        while (tmpDat.Minute % 30 != 0) tmpDat = tmpDat.AddMinutes(-1);
                    }
                    break;


                // MAX : 12/07/2018 11:14:57 --> 12/07/2018 11:14:57 
                case 24: pChartXAxis.TimeIntervalle = 1;
                    // Indexes 24 and 23 (1 s and 2 s) do no rounding; only the millisecond trim at
                    // the top applies.
                    break;
                // 12/07/2018 11:14:57 --> 12/07/2018 11:14:57 
                case 23: pChartXAxis.TimeIntervalle = 2;
                    break;
                // 12/07/2018 11:14:57 --> 12/07/2018 11:14:55 
                case 22: pChartXAxis.TimeIntervalle = 5;
                    // Seconds are brought down to the previous multiple of the interval, e.g. 57
                    // becomes 55 for 5 s, 50 for 10 s, 45 for 15 s and 30 for 30 s.
                    if (!pChartXAxis.TempsRelatif)
                        while (tmpDat.Second % 5 != 0) tmpDat = tmpDat.AddSeconds(-1);
                    break;
                // 12/07/2018 11:14:57 --> 12/07/2018 11:14:50 
                case 21: pChartXAxis.TimeIntervalle = 10;
                    if (!pChartXAxis.TempsRelatif)
                        while (tmpDat.Second % 10 != 0) tmpDat = tmpDat.AddSeconds(-1);
                    break;
                // 12/07/2018 11:14:57 --> 12/07/2018 11:14:45 
                case 20: pChartXAxis.TimeIntervalle = 15;
                    if (!pChartXAxis.TempsRelatif)
                        while (tmpDat.Second % 15 != 0) tmpDat = tmpDat.AddSeconds(-1);
                    break;
                // 12/07/2018 11:14:57 --> 12/07/2018 11:14:30 
                case 19: pChartXAxis.TimeIntervalle = 30;
                    if (!pChartXAxis.TempsRelatif)
                        while (tmpDat.Second % 30 != 0) tmpDat = tmpDat.AddSeconds(-1);
                    break;
            }
            // In manual mode the switch has overwritten TimeIntervalle from the index, so the
            // saved value is written back and only the rounding of tmpDat is kept.
            if (!pChartXAxis.IntervalleAuto) pChartXAxis.TimeIntervalle = intervalleFixe;
            // In relative time, no branch above changes tmpDat, so the caller gets debutPeriode
            // unchanged.
            return tmpDat;
        }

        // Procédure pour recadrer l'intervalle de temps entre les 2 valeurs de dates spécifiées
        public void RecadrerTemps(DateTime premDate, DateTime derDate)
        {
            // Before the first trace the call does nothing, and the dates are not kept for later.
            if (premierTraceEffectue)
            {
                // Both dates are stored as given; nothing here checks that premDate comes before
                // derDate.
                pChartXAxis.borneDebut = premDate;
                pChartXAxis.borneFin = derDate;
                pChartXAxis.borner = true;
                // Refresh invalidates the picture box and repaints it at once, instead of waiting
                // for the next paint message.
                pictureBox_Chart.Refresh();
            }
        }
        internal void BornerTemps(DateTime premDate, DateTime derDate)
        {
            // The Graphics object is needed only so that GetBounds can measure timeLocRegion
            // below.
            Graphics tmpGph = this.pictureBox_Chart.CreateGraphics();
            // The zoom factor is the full period divided by the requested span. For example,
            // periodeSec = 3600 with a 900 s span gives zoomX = 4. Equal dates make the divisor
            // zero, and the double division then yields infinity.
            this.pChartXAxis.zoomX = (float)(this.periodeSec / derDate.Subtract(premDate).TotalSeconds);
            // originX is premDate's offset from debutPeriode as a share of the period, scaled to
            // the zoomed drawing width. That width is the region width less 110 pixels. For
            // example, a region 1110 wide gives 1000; with zoomX = 4 and premDate 1800 s after
            // debutPeriode out of 3600, the result is 1000 × 4 × 0.5 = 2000.
            this.pChartXAxis.originX = (this.timeLocRegion.GetBounds(tmpGph).Width - 110f) * this.pChartXAxis.zoomX * premDate.Subtract(this.debutPeriode).TotalSeconds / this.periodeSec;
        }
    }
}
