/*
 * Fades a control's background from a flash colour back to its original colour on a worker thread,
 * so the caller returns at once while the fade runs. Each step moves every unfinished RGB channel
 * one unit toward the original, applies it through Invoke on the control's thread, then sleeps.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Midelor.Shared.Extensions.ControlExtensions
{
    public static class ControlExtensionMethods
    {
        public static void Flash(this Control ctrl, Color oldColor, Color flashColor, int waitTime = 500)
        {
            ctrl.BackColor = flashColor;
            lock (ctrl)
            {
                // Each direction is -1, 0 or +1: the sign of the move each channel makes from the
                // flash colour toward the original.
                int rDir = Math.Sign(oldColor.R - flashColor.R);
                int gDir = Math.Sign(oldColor.G - flashColor.G);
                int bDir = Math.Sign(oldColor.B - flashColor.B);

                // The step count is the largest per-channel difference. For example, going from
                // (255,0,0) to (255,200,0) gives 200 steps, and 500/200 gives t = 2 ms. Identical
                // colours make this 0, so the whole waitTime is used as a single step.
                int totChng = Math.Max(Math.Abs(oldColor.R - flashColor.R), Math.Max(Math.Abs(oldColor.G - flashColor.G), Math.Abs(oldColor.B - flashColor.B)));
                // Integer division: more steps than milliseconds gives t = 0, so 600 steps with
                // the default 500 ms run with no delay between them.
                int t = totChng == 0 ? waitTime : waitTime / totChng;

                Thread thrd = new Thread(() =>
                {
                    while (ctrl.BackColor != oldColor)
                    {
                        // Alpha is carried over from the current colour. Only the final step,
                        // which assigns oldColor itself, brings in the original alpha.
                        int A = ctrl.BackColor.A;

                        int R = ctrl.BackColor.R;
                        int G = ctrl.BackColor.G;
                        int B = ctrl.BackColor.B;

                        // A channel already at its target stays put, so channels with smaller
                        // differences finish early while the others keep stepping.
                        R = (R == oldColor.R) ? R : R + rDir; if (R > 255) R = 255;
                        G = (G == oldColor.G) ? G : G + gDir; if (G > 255) G = 255;
                        B = (B == oldColor.B) ? B : B + bDir; if (B > 255) B = 255;

                        try
                        {
                        // Once all three channels match, oldColor itself is assigned, which makes
                        // the loop test fail on the next pass.
                        if (R != oldColor.R || G != oldColor.G || B != oldColor.B)
                            ctrl.Invoke(new Action(() =>
                                {
                                    ctrl.BackColor = Color.FromArgb(A, R, G, B);
                                }));
                        else
                            ctrl.Invoke(new Action(() =>
                                {
                                    ctrl.BackColor = oldColor;
                                }));
                        }
                        catch (ObjectDisposedException)
                        {
                            return;
                        }
                        catch (InvalidOperationException)
                        {
                            return;
                        }

                        Thread.Sleep(t);
                    }
                });
                thrd.Start();
            }
        }
    }
}
