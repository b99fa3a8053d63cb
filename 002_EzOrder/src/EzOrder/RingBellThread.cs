/*
 * Plays a WAV file repeatedly on a separate thread until it is stopped or iTimeOut minutes pass.
 * start launches the thread and sets bRinging. Each pass of the loop plays the file, sleeps
 * iPayDuration milliseconds, then checks bRinging and the elapsed time. stop clears the flag and,
 * when called from another thread, waits up to a second before aborting the worker.
 */
using System;
using System.Threading;
using System.IO;

namespace EzOrder
{
    public static class RingBellThread
    {
        public static Thread ring_bell_thread;

        public static bool bRinging = false;
        public static string strWAVfile = "";
        public static int iPayDuration = 9500;
        public static int iTimeOut = 5;//5 mins

        public static void start()
        {

            ring_bell_thread = new Thread(new ThreadStart(startPlay));
            ring_bell_thread.Start();
            bRinging = true;
        }

        private static void startPlay()
        {
            DateTime start = DateTime.Now; //started time as non-reposted
            // TimeSpan takes days, hours, minutes and seconds, so iTimeOut 5 gives five minutes.
            TimeSpan span = new TimeSpan(0,0,iTimeOut,0); //ener iTimeOut Mins as max timeout

            do
            {
                if (File.Exists(strWAVfile))
                {
                    WIN32Wrapper.PlaySound(strWAVfile);
                    Thread.Sleep(iPayDuration); //sleep for iPayDuration miliseconds
                }

                if (ring_bell_thread.IsAlive == false
                    || bRinging == false)
                {
                    break;
                }
                DateTime end = DateTime.Now;
                if (end.Subtract(start) > span)
                {
                    // On timeout, stop runs on this thread itself, so it only clears the flag and
                    // skips Join and Abort.
                    RingBellThread.stop();//time out after iTimeOut Mins
                    break;
                }
            } while (true);
        }

        public static void stop()
        {
            try
            {
                bRinging = false;
                if (ring_bell_thread != Thread.CurrentThread)
                {
                    ring_bell_thread.Join(1000);
                    ring_bell_thread.Abort();
                }
            }
            catch
            {
            }
        }
    }


}
