using System.Windows.Input;

namespace SelroNo.Wpf.Extensions.Base
{
    /// <summary>
    /// A command that runs the given action with the command parameter; it can always run.
    /// </summary>
    public class RelayCommandWithRS : ICommand
    {
        private readonly Action<object> _execute;

        public RelayCommandWithRS(Action<object> execute)
        {
            _execute = execute;
        }

        // It can always run, so there is never a change to announce.
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) => _execute(parameter);
    }
}
