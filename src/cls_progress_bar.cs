/*
 * Shows the modal window frm_progress_bar on a thread other than the caller's, so work can go on
 * while it is open, and later asks it to close. p_f_initialisieren must run first to store the
 * parent form and title. There are three start/stop pairs: a task, a dedicated STA background
 * thread and a BackgroundWorker. Each one creates the form, hands it this instance, the parent and
 * the title, and blocks in ShowDialog until the window closes. Stopping sets p_progress_bar_stop
 * and then waits for that task or thread, and a set cls_statics.p_eigenschaften.p_stop makes the
 * start routines skip the window.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.ComponentModel;

namespace ns_gartaria {
    internal class cls_progress_bar : IDisposable {
        /// <summary>
        /// Close request shared across threads: the stop methods set it, and the form, which holds
        /// this instance, reacts to it. Only p_v_progress_bar_worker_start resets it to false.
        /// </summary>
        internal bool p_progress_bar_stop { get; set; } = false;
        /// <summary>
        /// Polled by p_v_progress_bar_worker_stop, which waits while it is true; this class only
        /// reads it.
        /// </summary>
        internal bool p_progress_bar_geoeffnet { get; set; } = false;
        #region private
        private Form pr_frm_parent { get; set; } = null;
        private frm_progress_bar pr_frm_progress_bar { get; set; } = null;
        /// <summary>
        /// Task of the task pair, kept so p_v_progress_bar_task_stop can wait for it and dispose
        /// it.
        /// </summary>
        private Task pr_task { get; set; } = null;
        /// <summary>
        /// Thread of the thread pair; p_v_progress_bar_thread_stop clears it once the thread has
        /// stopped.
        /// </summary>
        private Thread pr_thread { get; set; } = null;
        private BackgroundWorker pr_worker { get; set; } = null;
        private string pr_titelzeile { get; set; } = null;
        #endregion
        #region Konstruktor
        internal cls_progress_bar() {
        }
        #endregion
        #region Methoden
        /// <summary>
        /// Stores the parent and title for later form creation. It also clears the global
        /// cls_statics.p_eigenschaften.p_progress_bar_stop, a flag separate from this instance's
        /// p_progress_bar_stop. The body runs exactly once, so the method always returns true.
        /// </summary>
        internal bool p_f_initialisieren(Form l_frm_parent,
                                         string l_titelzeile) {
            cls_startwerte.p_v_default();
            bool l_erg = false;
            byte l_ausfuehrung_for = 0;
            byte l__for = 0;
            #region Variablen
            #region Vorbelegung
            l_erg = false;
            #endregion
            #region Variablen
            l_ausfuehrung_for = 1;
            #endregion
            #region For
            l__for = 1;
            while (l__for == l_ausfuehrung_for) {
                #region Ausführung
                pr_frm_parent = null;
                pr_frm_parent = l_frm_parent;
                pr_titelzeile = null;
                pr_titelzeile = l_titelzeile;
                cls_statics.p_eigenschaften.p_progress_bar_stop = false;
                l_erg = true;
                #endregion
                l__for++;
            }
            l__for = 0;
            #endregion
            #endregion
            return l_erg;
        }
        /// <summary>
        /// Standard dispose pattern: releases the managed members, then tells the GC that no
        /// finalizer call is needed.
        /// </summary>
        public void Dispose() {
            cls_startwerte.p_v_default();
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// The form and the worker are disposed only when called from Dispose(), but the references
        /// are cleared in either case. l_zhl_try numbers each attempt for the error report. With
        /// both members present the form is 1 and the worker 2; with no form the worker is 1.
        /// </summary>
        protected virtual void Dispose(bool l_disposing) {
            cls_startwerte.p_v_default();
            int l_zhl_try = 0;
            #region Parameter übernehmen
            if (l_disposing) {
                if (pr_frm_progress_bar != null) {
                    try {
                        l_zhl_try++;
                        pr_frm_progress_bar.Dispose();
                    } catch (Exception l_ex) {
                        cls_try.p_f_err(l_ex, true, true, false, string.Format("{0}", l_zhl_try));
                    }
                }
                if (pr_worker != null) {
                    try {
                        l_zhl_try++;
                        pr_worker.Dispose();
                    } catch (Exception l_ex) {
                        cls_try.p_f_err(l_ex, true, true, false, string.Format("{0}", l_zhl_try));
                    }
                }
            }
            #endregion
            #region Verarbeitung
            pr_frm_progress_bar = null;
            pr_task = null;
            pr_thread = null;
            pr_worker = null;
            #endregion
        }
        /// <summary>
        /// Starts the async task method without awaiting it. The call returns once the method
        /// reaches its await, so the caller goes on while the dialog is open. Failures after that
        /// point are handled inside p_v_progress_bar_task_start, not by this catch.
        /// </summary>
        internal void p_start() {
            cls_startwerte.p_v_default();
            int l_zhl_try = 0;
            try {
                l_zhl_try++;
                #region Start
                Task l_task = p_v_progress_bar_task_start();
                #endregion
            } catch (Exception l_ex) {
                cls_try.p_f_err(l_ex, true, true, false, string.Format("{0}", l_zhl_try));
            }
        }
        /// <summary>
        /// Closes the window and waits for its task, then disposes the shared instance in
        /// cls_statics.p_eigenschaften.p_progress_bar and clears it. This second step runs after
        /// the try/catch, so the global reference is released even when stopping reported an error.
        /// </summary>
        internal void p_stop() {
            cls_startwerte.p_v_default();
            int l_zhl_try = 0;
            try {
                l_zhl_try++;
                p_v_progress_bar_task_stop();
            } catch (Exception l_ex) {
                cls_try.p_f_err(l_ex, true, true, false, string.Format("{0}", l_zhl_try));
            }
            #region Dispose
            cls_statics.p_eigenschaften.p_progress_bar = cls_dispose.p_f_dispose_progress_bar(cls_statics.p_eigenschaften.p_progress_bar);
            cls_statics.p_eigenschaften.p_progress_bar = null;
            #endregion
        }
        /// <summary>
        /// Starts pr_v_progress_bar_task_start_action as a task, stores it in pr_task for the stop
        /// method and awaits it. l_ausfuehrung_try is set only after StartNew returns. A failing
        /// StartNew therefore also calls cls_stop.p_f_err, while an exception coming out of the
        /// task at the await only stores the result of cls_try.p_f_err in p_stop.
        /// </summary>
        internal async Task p_v_progress_bar_task_start() {
            cls_startwerte.p_v_default();
            bool l_ausfuehrung_try = false;
            int l_zhl_try = 0;
            int l_zhl_stop = 0;
            #region Verarbeitung
            try {
                l_zhl_try++;
                l_ausfuehrung_try = false;
                #region Vorbelegung
                pr_task = null;
                #endregion
                #region Task
                #region start
                pr_task = Task.Factory.StartNew(() => pr_v_progress_bar_task_start_action());
                #endregion
                #region end
                l_ausfuehrung_try = true;
                // Completes only after ShowDialog in the task has returned, that is after the
                // window has closed.
                await pr_task;
                #endregion
                #endregion
            } catch (Exception l_ex) {
                cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(l_ex, false, true, false, string.Format("{0}", 1));
            }
            #endregion
            #region Erreichbarkeit
            l_zhl_stop++;
            if (!l_ausfuehrung_try) {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zhl_stop));
            }
            #endregion
            #region Stop ?
            if (cls_statics.p_eigenschaften.p_stop) {
                return;
            }
            #endregion
        }
        /// <summary>
        /// Does nothing while the global p_stop is set. Otherwise it sets the close flag, waits for
        /// the dialog task and disposes it. Wait blocks the calling thread until the window has
        /// closed; an exception from it arrives wrapped in AggregateException and is reported, and
        /// Dispose still runs afterwards.
        /// </summary>
        internal void p_v_progress_bar_task_stop() {
            cls_startwerte.p_v_default();
            int l_zhl_try = 0;
            byte l_ausfuehrung_for = 0;
            byte l__for = 0;
            #region Variablen
            #region Variablen
            l_ausfuehrung_for = 1;
            #endregion
            #region If2
            if (cls_statics.p_eigenschaften.p_stop) {
                l_ausfuehrung_for = 0;
            }
            #endregion
            #region For
            l__for = 1;
            while (l__for == l_ausfuehrung_for) {
                #region Ausführung
                // only the flag: the window's timer closes it on its own thread; an Invoke of Close waited forever once that thread had left ShowDialog with the window still made (Mono ends it so on an exception in Shown or a timer tick)
                p_progress_bar_stop = true;
                #region if
                // No task was started through p_v_progress_bar_task_start; the close flag stays
                // set.
                if (pr_task == null) {
                    break;
                }
                #endregion
                #region Task
                try {
                    l_zhl_try++;
                    pr_task.Wait();
                } catch (Exception l_ex) {
                    cls_try.p_f_err(l_ex, true, true, false, string.Format("{0}", l_zhl_try));
                }
                try {
                    l_zhl_try++;
                    pr_task.Dispose();
                } catch (Exception l_ex) {
                    cls_try.p_f_err(l_ex, true, true, false, string.Format("{0}", l_zhl_try));
                }
                pr_task = null;
                #endregion
                // Quit!!!
                break;
                #endregion
            }
            l__for = 0;
            #endregion
            #endregion
        }
        /// <summary>
        /// Runs the dialog on a new thread. IsBackground keeps that thread from holding the process
        /// open. The apartment must be set to STA before Start, since Windows Forms windows need an
        /// STA thread and SetApartmentState after Start throws. A failure in either call sets the
        /// global p_stop through cls_stop.p_f_err.
        /// </summary>
        internal void p_v_progress_bar_thread_start() {
            cls_startwerte.p_v_default();
            bool l_ausfuehrung_start = false;
            int l_zhl_try = 0;
            int l_zhl_stop = 0;
            #region Variablen
            #region Vorbelegung
            pr_thread = null;
            #endregion
            #region Variablen
            #region Task
            pr_thread = new Thread(pr_v_progress_bar_thread);
            pr_thread.IsBackground = true;
            #region start
            try {
                #region Task starten
                l_zhl_try++;
                l_ausfuehrung_start = false;
                pr_thread.SetApartmentState(ApartmentState.STA);
                pr_thread.Start();
                l_ausfuehrung_start = true;
                #endregion
            } catch (Exception l_ex) {
                cls_try.p_f_err(l_ex, true, true, false, string.Format("{0} - {1}", this, l_zhl_try));
            }
            #endregion
            #region STOP
            l_zhl_stop++;
            if (!l_ausfuehrung_start) {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0} - {1}", this, l_zhl_stop));
            }
            #endregion
            #region Stop ?
            if (cls_statics.p_eigenschaften.p_stop) {
                return;
            }
            #endregion
            #endregion
            #endregion
            #endregion
        }
        /// <summary>
        /// Sets the close flag while the thread runs, then polls every 100 ms until it ends, so the
        /// caller blocks for as long as the window stays open. The reference is cleared only when
        /// the thread state is Stopped.
        /// </summary>
        internal void p_v_progress_bar_thread_stop() {
            cls_startwerte.p_v_default();
            #region if 1
            if (pr_thread == null) {
                return;
            }
            #endregion
            #region if 2
            if (pr_thread.IsAlive) {
                p_progress_bar_stop = true;
            }
            #endregion
            #region while
            while (pr_thread.IsAlive) {
                Thread.Sleep(100);
            }
            #endregion
            #region if 3
            if (!pr_thread.IsAlive) {
                if (pr_thread.ThreadState == ThreadState.Stopped) {
                    pr_thread = null;
                }
            }
            #endregion
        }
        /// <summary>
        /// Runs the dialog in the DoWork handler of a BackgroundWorker, which executes on a pool
        /// thread. The close flag is reset first so that a value left by an earlier stop does not
        /// carry over. RunWorkerAsync throws InvalidOperationException while the worker is busy,
        /// and that failure sets the global p_stop.
        /// </summary>
        internal void p_v_progress_bar_worker_start() {
            cls_startwerte.p_v_default();
            bool l_ausfuehrung_start = false;
            int l_zhl_try = 0;
            int l_zhl_stop = 0;
            #region Variablen
            #region Vorbelegung
            pr_worker = null;
            p_progress_bar_stop = false;
            #endregion
            #region Variablen
            #region Task
            pr_worker = new BackgroundWorker();
            pr_worker.WorkerReportsProgress = true;
            pr_worker.WorkerSupportsCancellation = true;
            pr_worker.DoWork += new DoWorkEventHandler(pr_v_worker_do_work);
            pr_worker.ProgressChanged += new ProgressChangedEventHandler(pr_v_worker_progress_changed);
            pr_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(pr_v_worker_completed);
            #region start
            try {
                #region Task starten
                l_zhl_try++;
                l_ausfuehrung_start = false;
                pr_worker.RunWorkerAsync();
                l_ausfuehrung_start = true;
                #endregion
            } catch (Exception l_ex) {
                cls_try.p_f_err(l_ex, true, true, false, string.Format("{0} - {1}", this, l_zhl_try));
            }
            #endregion
            #region STOP
            l_zhl_stop++;
            if (!l_ausfuehrung_start) {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0} - {1}", this, l_zhl_stop));
            }
            #endregion
            #region Stop ?
            if (cls_statics.p_eigenschaften.p_stop) {
                return;
            }
            #endregion
            #endregion
            #endregion
            #endregion
        }
        /// <summary>
        /// Asks the window to close, then waits in 100 ms steps while p_progress_bar_geoeffnet is
        /// true, so it returns only after that flag has been cleared. CancelAsync sets
        /// CancellationPending at once because WorkerSupportsCancellation is true, so the last wait
        /// ends on its first check.
        /// </summary>
        internal void p_v_progress_bar_worker_stop() {
            cls_startwerte.p_v_default();
            #region if 1
            if (pr_worker == null) {
                return;
            }
            #endregion
            #region if 2
            if (pr_worker.IsBusy) {
                p_progress_bar_stop = true;
            }
            #endregion
            #region while 1
            while (p_progress_bar_geoeffnet) {
                Thread.Sleep(100);
            }
            #endregion
            #region worker
            pr_worker.CancelAsync();
            while (!pr_worker.CancellationPending) {
                Thread.Sleep(100);
            }
            #endregion
        }
        #region private
        /// <summary>
        /// Task body, skipped when the global p_stop is already set. It creates the form and hands
        /// it this instance, the parent and the title. If that initialisation returns false, the
        /// global p_stop is set and no window is shown. ShowDialog blocks this task until the
        /// window closes, and every path ends in break, so the body runs at most once.
        /// </summary>
        private void pr_v_progress_bar_task_start_action() {
            cls_startwerte.p_v_default();
            bool l_ausfuehrung_start = false;
            int l_zhl_try = 0;
            byte l_ausfuehrung_for = 0;
            byte l__for = 0;
            #region Variablen
            #region Variablen
            l_ausfuehrung_for = 1;
            #endregion
            #region If2
            if (cls_statics.p_eigenschaften.p_stop) {
                l_ausfuehrung_for = 0;
            }
            #endregion
            #region for
            l__for = 1;
            while (l__for == l_ausfuehrung_for) {
                #region Ausführung
                #region Vorbelegung
                pr_frm_progress_bar = null;
                #endregion
                #region Fortschrittsanzeige starten
                pr_frm_progress_bar = new frm_progress_bar();
                l_ausfuehrung_start = false;
                l_ausfuehrung_start = pr_frm_progress_bar.p_f_initialisieren(this, pr_frm_parent, pr_titelzeile);
                l_zhl_try++;
                if (!l_ausfuehrung_start) {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0} - {1}", this, l_zhl_try));
                }
                #region Stop ?
                if (cls_statics.p_eigenschaften.p_stop) {
                    // Quit!!!
                    break;
                }
                #endregion
                pr_frm_progress_bar.ShowDialog();
                #endregion
                // Quit!!!
                break;
                #endregion
            }
            l__for = 0;
            #endregion
            #endregion
        }
        /// <summary>
        /// Thread body with the same steps as the task body: create the form, initialise it, then
        /// block in ShowDialog on this STA thread until the window closes.
        /// </summary>
        private void pr_v_progress_bar_thread() {
            cls_startwerte.p_v_default();
            bool l_ausfuehrung_start = false;
            int l_zhl_try = 0;
            byte l_ausfuehrung_for = 0;
            byte l__for = 0;
            #region Variablen
            #region Variablen
            l_ausfuehrung_for = 1;
            #endregion
            #region If2
            if (cls_statics.p_eigenschaften.p_stop) {
                l_ausfuehrung_for = 0;
            }
            #endregion
            #region for
            l__for = 1;
            while (l__for == l_ausfuehrung_for) {
                #region Ausführung
                #region Vorbelegung
                pr_frm_progress_bar = null;
                #endregion
                #region Fortschrittsanzeige starten
                pr_frm_progress_bar = new frm_progress_bar();
                l_ausfuehrung_start = false;
                l_ausfuehrung_start = pr_frm_progress_bar.p_f_initialisieren(this, pr_frm_parent, pr_titelzeile);
                l_zhl_try++;
                if (!l_ausfuehrung_start) {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0} - {1}", this, l_zhl_try));
                }
                #region Stop ?
                if (cls_statics.p_eigenschaften.p_stop) {
                    // Quit!!!
                    break;
                }
                #endregion
                pr_frm_progress_bar.ShowDialog();
                #endregion
                // Quit!!!
                break;
                #endregion
            }
            l__for = 0;
            #endregion
            #endregion
        }
        /// <summary>
        /// DoWork handler with the same steps. l__while rises to 2 after one pass, so the window is
        /// shown at most once per worker run, and DoWork returns when the window closes.
        /// </summary>
        private void pr_v_worker_do_work(object sender, DoWorkEventArgs e) {
            cls_startwerte.p_v_default();
            bool l_ausfuehrung_start = false;
            int l_zhl_try = 0;
            byte l_ausfuehrung_while = 0;
            byte l__while = 0;
            #region Variablen
            #region Variablen
            l_ausfuehrung_while = 1;
            #endregion
            #region If2
            if (cls_statics.p_eigenschaften.p_stop) {
                l_ausfuehrung_while = 0;
            }
            #endregion
            #region While
            l__while = 1;
            while (l__while == l_ausfuehrung_while) {
                #region Ausführung
                #region Vorbelegung
                pr_frm_progress_bar = null;
                #endregion
                #region Fortschrittsanzeige starten
                pr_frm_progress_bar = new frm_progress_bar();
                l_ausfuehrung_start = false;
                l_ausfuehrung_start = pr_frm_progress_bar.p_f_initialisieren(this, pr_frm_parent, pr_titelzeile);
                l_zhl_try++;
                if (!l_ausfuehrung_start) {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0} - {1}", this, l_zhl_try));
                }
                #region Stop ?
                if (cls_statics.p_eigenschaften.p_stop) {
                    // Quit!!!
                    break;
                }
                #endregion
                pr_frm_progress_bar.ShowDialog();
                #endregion
                #endregion
                l__while++;
            }
            l__while = 0;
            #endregion
            #endregion
        }
        /// <summary>
        /// Only sleeps for 10 ms.
        /// </summary>
        private void pr_v_worker_progress_changed(object sender, ProgressChangedEventArgs e) {
            cls_startwerte.p_v_default();
            Thread.Sleep(10);
        }
        /// <summary>
        /// Runs after DoWork has returned and only sleeps for 10 ms.
        /// </summary>
        private void pr_v_worker_completed(object sender, RunWorkerCompletedEventArgs e) {
            cls_startwerte.p_v_default();
            Thread.Sleep(10);
        }
        #endregion
        #endregion
    }
}
