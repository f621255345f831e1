/*
 * A progress handler that reports 100 steps and ignores every advance call. It can be passed
 * wherever progress reporting is required but not shown.
 */
using Torderel.DBMpro.Interface;

namespace Torderel.Pws.Lug.Bazi.Dmt
{
    internal class ProgressEventHandlerFake : IProgressEventHandler
    {
        public int ProgressSteps { get { return 100; } }

        public void Advance()
        {
            
        }

        public void Advance(int steps)
        {
            
        }

        public void Advance(int steps, string comment)
        {
            
        }
    }
}
