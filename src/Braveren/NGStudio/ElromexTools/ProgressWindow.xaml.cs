/*
 * A modal progress dialog owned by the application's main window, with its bindings resolved
 * against its own properties. Callers may set Progress, ProgressText and TaskDescription from any
 * thread, because Notify raises the change events on the window's dispatcher. When Progress
 * reaches 100, the window closes with DialogResult true. Any other close raises Cancel first.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Braveren.AppFramework.WPF;

namespace Braveren.NGStudio.ElromexTools
{
    /// <summary>
    /// Interaction logic for ProgressWindow.xaml
    /// </summary>
    public partial class ProgressWindow : BraverenWindow, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler Cancel;


        double _progress;
        public double Progress
        {
            get { return _progress; }

            set
            {
                // Setting an equal value returns early, so it raises no PropertyChanged and queues
                // no close.
                if (value != _progress)
                {
                 
                    
                   bool wasDone = _progress >= 100.0;
                   _progress = value;
                    Notify("Progress");
                   if (_progress >= 100.0 && !wasDone)
                   {
                       // Closing is queued on the dispatcher rather than done inline, so the
                       // setter returns first; it works from any thread. It is queued only when
                       // Progress rises to 100 from below.
                       this.Dispatcher.BeginInvoke(new Action(CloseSuccess));
                   }
                  
                }
            }
        }


        string _progressText;
        public string ProgressText
        {
            get { return _progressText; }

            set
            {
                if (value != _progressText)
                {
                    _progressText = value;
                    Notify("ProgressText");
                }
            }
        }

        string _taskDescription;
        public string TaskDescription
        {
            get { return _taskDescription; }

            set
            {
                if (value != _taskDescription)
                {
                    _taskDescription = value;
                    Notify("TaskDescription");
                }
            }
        }

        private void Notify(string propertyName)
        {
            // With no subscribers nothing is raised, so no dispatcher call is made.
            if (PropertyChanged == null) return;

            var args = new PropertyChangedEventArgs(propertyName);


            if (this.Dispatcher.CheckAccess())
            {
                PropertyChanged(this, args);
            }
            else
            {
                // Invoke is synchronous, so a setter called on a worker thread waits until the UI
                // thread has run the handlers.
                this.Dispatcher.Invoke(PropertyChanged, this, args);
            }

        }

        private void CloseSuccess()
        {
            // A true DialogResult is what makes OnClosing skip Cancel. In WPF, setting it requires
            // that the window was shown with ShowDialog.
            DialogResult = true;
            Close();
        }

        public ProgressWindow(string windowTitle, string taskDescription)
        {
            InitializeComponent();
            if (windowTitle != null)
                Title = windowTitle;
            
            //find the parent window to make this child window modal
            Owner = Application.Current.MainWindow;

            TaskDescription = taskDescription;

            if (cancelButton.IsDefault)
                cancelButton.Focus();

            // Makes the XAML bindings resolve against this window's own Progress, ProgressText and
            // TaskDescription.
            DataContext = this;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Any close that does not come through CloseSuccess raises Cancel, such as the
            // title-bar close button. The close is not cancelled here, so the window still closes.
            if (DialogResult != true && Cancel != null)
                Cancel(this, new EventArgs());
            base.OnClosing(e);
        }
    }
}
