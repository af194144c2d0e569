/*
 * Builds the activation view's XAML-defined content in its constructor, logging any failure as an
 * error instead of letting it escape.
 */
using Ac.Logging;
using System;
using System.Windows.Controls;

namespace Dorvafen.T4RDock.Activation {
    /// <summary>
    /// Interaction logic for ActivationMainView.xaml
    /// </summary>
    public partial class ActivationMainView : UserControl {

        public ActivationMainView() {
            try {
                this.InitializeComponent();
            }
            catch (Exception ex) {
                // The exception is not rethrown, so construction still succeeds and the control
                // may be left empty or partly built.
                LoggerInternal.WriteLine("ErrId:c1aff701828647ee9c79643f4c4a5836\nUnexpected error occurred", ex, LogType.Error);
            }
        }
    }
}
