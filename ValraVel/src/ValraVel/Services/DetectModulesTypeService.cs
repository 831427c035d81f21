/*
 * Finds the module type of each file in a list on a background thread and reports on the way
 * through three events. DetectAsync stores the list and starts DetectThread, but only when no run
 * is busy. For each file the loop raises progress and status, then sets MType and raises
 * EventUpdateModule. A file whose type lookup throws gets Unknown and a message box, and the loop
 * moves on to the next file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValraVel.Constants;
using ValraVel.Services.EventArguments;
using ValraVel.Threads;

namespace ValraVel.Services
{
    public class DetectModulesTypeService
    {
        private readonly BackgroundThread _btThread = new BackgroundThread();

        public List<PreModule> PreModules { get; private set; }

        public bool IsBusy
        {
            get { return _btThread.IsBusy; }
        }

        /// <summary>
        /// Returns false and leaves PreModules untouched when a run is busy; otherwise replaces the
        /// list and returns true right away, before any file is processed.
        /// </summary>
        public bool DetectAsync(List<PreModule> preModules)
        {
            if (IsBusy)
                return false;

            PreModules = preModules;
            _btThread.RunAsync(DetectThread);
            return true;
        }

        private void DetectThread()
        {
            for (int i = 0; i < PreModules.Count; i++)
            {
                PreModule preModule = PreModules[i];
                // Progress is reported before each file, so with 3 files it reads 0, 1 and 2 of 3,
                // then 3 of 3 after the loop.
                UpdateProgress(i, PreModules.Count);
                UpdateStatus(string.Format(Properties.Resources.StringFormatProcessingFile, preModule.FileName));
                try
                {
                    preModule.MType = new ModuleType(ModuleTypes.GetFileType(preModule.FilePathName));
                    // Raised only on success; a failing file gets Unknown but no update event.
                    UpdateModule(preModule);
                }
                catch (Exception ex)
                {
                    preModule.MType = new ModuleType(ModuleTypes.Type.Unknown);
                    MessageBox.Show(ex.Message);
                }
            }
            UpdateProgress(PreModules.Count, PreModules.Count);
            BackgroundThread.Sleep(_btThread, 500);
        }

        #region Event: EventUpdateModule

        public class UpdateModuleEventArgs : EventArgs
        {
            public PreModule PreModule { get; private set; }

            public UpdateModuleEventArgs(PreModule preModule)
            {
                PreModule = preModule;
            }
        }

        private void UpdateModule(PreModule module)
        {
            // Each raiser returns early when no handler is attached, so subscribing to any event
            // is optional.
            if (EventUpdateModule == null)
                return;
            EventUpdateModule(this, new UpdateModuleEventArgs(module));
        }
        public event EventHandler<UpdateModuleEventArgs> EventUpdateModule;

        #endregion

        #region Event: EventStatusMessage

        private void UpdateStatus(string stMessage)
        {
            if (EventStatusMessage == null)
                return;
            EventStatusMessage(this, new StatusMessageEventArgs(stMessage));
        }
        public event EventHandler<StatusMessageEventArgs> EventStatusMessage;

        #endregion

        #region Event: EventProgress

        private void UpdateProgress(int iValue, int iMax)
        {
            if (EventProgress == null)
                return;
            EventProgress(this, new StatusProgressEventArgs(iValue, iMax));
        }
        public event EventHandler<StatusProgressEventArgs> EventProgress;

        #endregion

        /// <summary>
        /// Stops the run through the same thread object that IsBusy reads.
        /// </summary>
        public void Terminate()
        {
            _btThread.TerminateAsync();
        }
    }
}
