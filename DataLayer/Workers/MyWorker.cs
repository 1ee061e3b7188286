/*
 * Base for background jobs tied to an IStatusWindow. Start hooks the window's cancel button,
 * raises OnStart, runs DoAction on a new thread and starts the window. When DoAction returns,
 * OnFinish is passed through the window's Akce and the window is marked finished. SetState and
 * SetError also send progress and errors through Akce.
 */
using System;
using System.Threading;

namespace DataLayer.Workers
{
    public abstract class MyWorker
    {
        IStatusWindow StatusWindow;

        public event Action OnFinish;
        public event Action OnStart;
        public event Action OnError;
        public MyWorker(IStatusWindow window)
        {
            StatusWindow = window;
            this.IsCanceled = false;
        }
        protected abstract void DoAction();
        public void Start()
        {
            StatusWindow.CancelClick += StatusWindow_CancelClick;
            this.IsCanceled = false;
            // The thread takes the caller's UI culture, so resource lookups on the worker use the
            // same language as the caller.
            Thread thr = new Thread(new ParameterizedThreadStart(ActionWork))
            {
                CurrentUICulture = Thread.CurrentThread.CurrentUICulture
            };
            if(OnStart != null)
                OnStart();
            thr.Start();
            StatusWindow.Start();
        }
        void ActionWork(object p)
        {
            DoAction();
            if (OnFinish != null)
                StatusWindow.Akce(OnFinish);
            StatusWindow.SetFinished();
        }
        /// <summary>
        /// Call from a catch: it raises OnError. Once DoAction returns, ActionWork raises OnFinish
        /// and finishes the window.
        /// </summary>
        protected void SetError()
        {
            if (OnError != null) StatusWindow.Akce(OnError);
        }
        void StatusWindow_CancelClick(object sender, EventArgs e)
        {
            // DoAction polls IsCanceled between its steps; OnCancelAction lets a subclass react at
            // once.
            IsCanceled = true;
            OnCancelAction();
        }
        protected virtual void OnCancelAction()
        {
        }
        protected bool IsCanceled { get; set; }
        protected void SetState(int v, int max)
        {
            StatusWindow.Akce(() => 
            {
                StatusWindow.SetValue(v, max);
            });
        }
    }
}
