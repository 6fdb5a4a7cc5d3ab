// Part of the trip-unit stand-in (see Program.cs): the samples it generates from the state's
// currents and voltages, and the readings it computes from those samples.
//
// Sample units are those of the program's waveform views (frmMPAPP.Waveforms.cs drawWaveforms): phase
// currents 3919 counts = 2 x CTRating A, phase (line-neutral) voltages 3922 counts = 1000 V (the
// program draws Va-Vb, the line-line voltage), neutral and ground 15733 counts = 1.5 x CTRating A.
// A cycle is 63 samples; a block is 4 cycles.

using System;
using System.Numerics;

using AC_PRO_MP;

namespace TripUnitStub
{
    public partial class TripUnit
    {
        private const int SAMPLES = 63;
        private const int CYCLES = 4;
        private const double CURRENT_COUNTS = 3919;    // = 2 x CTRating A
        private const double VOLTAGE_COUNTS = 3922;    // = 1000 V
        private const double NEUTRAL_COUNTS = 15733;   // = 1.5 x CTRating A

        /// <summary>
        /// RMS currents (A) and line-line voltages (V) of one cycle.
        /// </summary>
        private struct Levels
        {
            public double Ia, Ib, Ic, In, Igf, Vab, Vbc, Vca;
        }

        private Levels LiveLevels()
        {
            UnitState s = State;
            return new Levels { Ia = s.Ia, Ib = s.Ib, Ic = s.Ic, In = s.In, Igf = s.Igf, Vab = s.Vab, Vbc = s.Vbc, Vca = s.Vca };
        }

        /// <summary>
        /// The 4 live cycles, stamped with the unit clock.
        /// </summary>
        private SampleGroup[] LiveCycles()
        {
            Levels live = LiveLevels();
            return MakeCycles(live, live, State.Settings.CTRating, UnitState.ToTimeDate(DateTime.Now + State.ClockOffset));
        }

        /// <summary>
        /// The 4 cycles of a recorded trip: cycles 0 and 1 before the fault at the live currents
        /// and voltages, 2 and 3 at the trip's, all stamped with the trip's time.
        /// </summary>
        private SampleGroup[] TripCycles(TripData trip)
        {
            Levels fault = new Levels { Ia = trip.Ia, Ib = trip.Ib, Ic = trip.Ic, In = trip.In, Igf = trip.Igf, Vab = trip.Vab, Vbc = trip.Vbc, Vca = trip.Vca };
            ushort ct = (trip.CTRating != 0) ? trip.CTRating : State.Settings.CTRating;
            return MakeCycles(LiveLevels(), fault, ct, trip.Time);
        }

        private SampleGroup[] MakeCycles(Levels before, Levels after, ushort ctRating, TimeDate time)
        {
            SampleGroup[] cycles = new SampleGroup[CYCLES];
            for (int c = 0; c < CYCLES; c++)
            {
                cycles[c] = MakeCycle(c < 2 ? before : after, ctRating, time);
            }
            return cycles;
        }

        /// <summary>
        /// One cycle of sinusoids: line-neutral voltages whose differences have the line-line RMS
        /// values, Va at 0 degrees; phase currents at 0, -120 and +120 degrees (exactly: each lags its
        /// own phase voltage) by the power factor angle; the neutral at Ia's nominal angle, the
        /// ground at 0 degrees.
        /// </summary>
        private SampleGroup MakeCycle(Levels lv, ushort ctRating, TimeDate time)
        {
            Complex[] v = LineNeutral(lv.Vab, lv.Vbc, lv.Vca);
            double lag = Math.Acos(Math.Max(-1, Math.Min(1, State.PF / 100)));
            double third = 2 * Math.PI / 3;
            double ci = CURRENT_COUNTS / (2.0 * ctRating);
            double cv = VOLTAGE_COUNTS / 1000.0;
            double cn = NEUTRAL_COUNTS / (1.5 * ctRating);

            SampleGroup g = new SampleGroup();
            g.Time = time;
            g.Va = Wave(v[0], cv);
            g.Vb = Wave(v[1], cv);
            g.Vc = Wave(v[2], cv);
            g.Ia = Wave(Complex.FromPolarCoordinates(lv.Ia, Angle(v[0], 0) - lag), ci);
            g.Ib = Wave(Complex.FromPolarCoordinates(lv.Ib, Angle(v[1], -third) - lag), ci);
            g.Ic = Wave(Complex.FromPolarCoordinates(lv.Ic, Angle(v[2], third) - lag), ci);
            g.In = Wave(Complex.FromPolarCoordinates(lv.In, -lag), cn);
            g.Ig = Wave(Complex.FromPolarCoordinates(lv.Igf, 0), cn);
            return g;
        }

        /// <summary>
        /// The angle of a phase voltage, or the nominal angle when there is no voltage.
        /// </summary>
        private static double Angle(Complex voltage, double nominal)
        {
            return (voltage.Magnitude > 0) ? voltage.Phase : nominal;
        }

        /// <summary>
        /// 63 samples of the sinusoid with RMS phasor rms, in counts (scale counts per unit),
        /// clipped to the range of a short.
        /// </summary>
        private static short[] Wave(Complex rms, double scale)
        {
            short[] samples = new short[SAMPLES];
            for (int k = 0; k < SAMPLES; k++)
            {
                double x = Math.Sqrt(2) * rms.Magnitude * Math.Sin(2 * Math.PI * k / SAMPLES + rms.Phase) * scale;
                samples[k] = (short)Math.Max(short.MinValue, Math.Min(short.MaxValue, Math.Round(x)));
            }
            return samples;
        }

        /// <summary>
        /// Line-neutral phasors Va, Vb, Vc with |Va-Vb| = vab, |Vb-Vc| = vbc, |Vc-Va| = vca,
        /// rotated so Va is at 0 degrees. Vab + Vbc + Vca = 0 closes a triangle, whose angle
        /// between Vab and Vbc follows from the law of cosines (120 degrees when balanced).
        /// </summary>
        private static Complex[] LineNeutral(double vab, double vbc, double vca)
        {
            double cos = (vab > 0 && vbc > 0) ? (vca * vca - vab * vab - vbc * vbc) / (2 * vab * vbc) : -0.5;
            double phi = Math.Acos(Math.Max(-1, Math.Min(1, cos)));
            Complex ab = Complex.FromPolarCoordinates(vab, 0);
            Complex bc = Complex.FromPolarCoordinates(vbc, -phi);
            Complex ca = -(ab + bc);
            Complex[] v = { (ab - ca) / 3, (bc - ab) / 3, (ca - bc) / 3 };
            if (v[0].Magnitude > 0)
            {
                Complex turn = Complex.FromPolarCoordinates(1, -v[0].Phase);
                for (int i = 0; i < 3; i++)
                {
                    v[i] *= turn;
                }
            }
            return v;
        }

        /// <summary>
        /// The readings computed from the samples: RMS of each channel back in A and V, the
        /// line-line voltages from the differences of the phase voltages, powers from the sample
        /// products, energies as the start values plus power x time since the start (or the last
        /// energy reset).
        /// </summary>
        private Measurements Readings(SampleGroup[] cycles)
        {
            ushort ct = State.Settings.CTRating;
            double ai = 2.0 * ct / CURRENT_COUNTS;
            double av = 1000.0 / VOLTAGE_COUNTS;
            double an = 1.5 * ct / NEUTRAL_COUNTS;

            double[] sq = new double[11];
            double power = 0;
            int n = 0;
            foreach (SampleGroup g in cycles)
            {
                for (int k = 0; k < SAMPLES; k++)
                {
                    double va = g.Va[k] * av, vb = g.Vb[k] * av, vc = g.Vc[k] * av;
                    double ia = g.Ia[k] * ai, ib = g.Ib[k] * ai, ic = g.Ic[k] * ai;
                    double[] x = { ia, ib, ic, g.In[k] * an, g.Ig[k] * an, va - vb, vb - vc, vc - va, va, vb, vc };
                    for (int i = 0; i < x.Length; i++)
                    {
                        sq[i] += x[i] * x[i];
                    }
                    power += va * ia + vb * ib + vc * ic;
                    n++;
                }
            }
            double[] rms = new double[sq.Length];
            for (int i = 0; i < sq.Length; i++)
            {
                rms[i] = Math.Sqrt(sq[i] / n);
            }
            double kw = power / n / 1000;
            double kva = (rms[8] * rms[0] + rms[9] * rms[1] + rms[10] * rms[2]) / 1000;
            double hours = (DateTime.Now - State.EnergyStart).TotalHours;

            Measurements m = new Measurements();
            m.Ia = U16(rms[0]);
            m.Ib = U16(rms[1]);
            m.Ic = U16(rms[2]);
            m.In = U16(rms[3]);
            m.Igf = U16(rms[4]);
            m.Vab = U16(rms[5]);
            m.Vbc = U16(rms[6]);
            m.Vca = U16(rms[7]);
            m.Freq = (ushort)(State.Settings.Frequency == 50 ? 5000 : 6000);
            m.KWtotal = (int)Math.Round(kw);
            m.KVAtotal = (int)Math.Round(kva);
            m.PFtotal = (kva > 0) ? (int)Math.Round(100 * kw / kva) : 0;
            m.KWHr = (uint)Math.Max(0, Math.Round(State.KWHrStart + kw * hours));
            m.KVAHr = (uint)Math.Max(0, Math.Round(State.KVAHrStart + kva * hours));
            return m;
        }

        private static ushort U16(double value)
        {
            return (ushort)Math.Min(ushort.MaxValue, Math.Round(value));
        }
    }
}
