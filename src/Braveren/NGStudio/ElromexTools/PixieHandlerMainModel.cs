using System;
using System.Collections.Generic;
using System.Windows;

namespace Braveren.NGStudio.ElromexTools
{
    /// <summary>
    /// Holds the Pixie reports. While modal is off a report waits in the queue; while it is on,
    /// every queued report is shown in a modal box, oldest first.
    /// </summary>
    public class PixieHandlerMainModel
    {
        private readonly Queue<KeyValuePair<PixieType, string>> _reports = new Queue<KeyValuePair<PixieType, string>>();
        private bool _bEnableModal = false;

        /// <summary>
        /// True when a report is to be shown at once, blocking until its box is closed.
        /// </summary>
        public bool bEnableModal
        {
            get { return _bEnableModal; }
            set { _bEnableModal = value; }
        }

        /// <summary>
        /// Queues the report. While modal is on, shows and empties the queue and returns the
        /// answer to the last box; otherwise returns None at once.
        /// </summary>
        public PixieModalResponse Report(PixieType pixieType, string PixieText)
        {
            PixieModalResponse response = PixieModalResponse.None;

            _reports.Enqueue(new KeyValuePair<PixieType, string>(pixieType, PixieText));
            while (_bEnableModal && _reports.Count > 0)
            {
                KeyValuePair<PixieType, string> report = _reports.Dequeue();
                response = Show(report.Key, report.Value);
            }
            return response;
        }

        /// <summary>
        /// The WPF box stands alone here, so that the queued path never touches WPF.
        /// </summary>
        private static PixieModalResponse Show(PixieType pixieType, string PixieText)
        {
            MessageBoxResult result = MessageBox.Show(PixieText, pixieType.ToString(), MessageBoxButton.OK);
            return (PixieModalResponse)Enum.Parse(typeof(PixieModalResponse), result.ToString());
        }
    }
}
