/*
 * Wraps a single call into ARPostingWrapper.ARPost behind the IARPostingService interface. The
 * constructor captures a task ID and fourteen other integer values once, and each ARPost call
 * forwards them unchanged along with the batch ID, batch source and init flag supplied at call
 * time. The instance holds no other state, so the same stored values go to every posting call it
 * makes.
 */
using Sage.CRE300.Accounting.ARPostingWrapper;
using Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces;

namespace Sage.CRE300.AcctgInfrastructure.Services
{
    public class ARPostingService : IARPostingService
    {
        /// <summary>
        /// These fifteen values are set only in the constructor and only read by ARPost, so an
        /// instance is bound to one fixed set of them for its lifetime.
        /// </summary>
        private int _taskID;
        private int _masterARM;
        private int _masterTXM;
        private int _newART;
        private int _currentART;
        private int _currentARA;
        private int _masterJCM;
        private int _newJCT;
        private int _currentJCT;
        private int _masterGLM;
        private int _newGLT;
        private int _currentGLT;
        private int _activeCNT;
        private int _masterCMM;
        private int _registerCMT;

        public ARPostingService(int taskID, 
                                int masterARM, 
                                int masterTXM, 
                                int newART, 
                                int currentART,
                                int currentARA,
                                int masterJCM, 
                                int newJCT, 
                                int currentJCT, 
                                int masterGLM,
                                int newGLT, 
                                int currentGLT, 
                                int activeCNT,
                                int masterCMM,
                                int registerCMT)
        {
            _taskID = taskID;
            _masterARM = masterARM;
            _masterTXM = masterTXM;
            _newART = newART;
            _currentART = currentART;
            _currentARA = currentARA;
            _masterJCM = masterJCM;
            _newJCT = newJCT;
            _currentJCT = currentJCT;
            _masterGLM = masterGLM;
            _newGLT = newGLT;
            _currentGLT = currentGLT;
            _activeCNT = activeCNT;
            _masterCMM = masterCMM;
            _registerCMT = registerCMT;
        }

        /// <summary>
        /// Arguments are passed by position: batchID, batchSource, the stored task ID and init
        /// first, then the fourteen stored fields in the same order the constructor takes them.
        /// Because they are all ints, swapping two would still compile, so any reordering must
        /// match the wrapper's parameter order exactly. The wrapper's int result and its message
        /// are returned to the caller as they come.
        /// </summary>
        public int ARPost(string batchID, int batchSource, bool init, out string message)
        {
            return ARPostingWrapper.ARPost(batchID, batchSource, _taskID, init, 
                                            _masterARM,
                                            _masterTXM,
                                            _newART,
                                            _currentART,
                                            _currentARA,
                                            _masterJCM,
                                            _newJCT,
                                            _currentJCT,
                                            _masterGLM,
                                            _newGLT,
                                            _currentGLT,
                                            _activeCNT,
                                            _masterCMM,
                                            _registerCMT,
                                            out message);
        }

    }
}
