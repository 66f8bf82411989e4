/*
 * Command that forwards Execute and CanExecute to delegates; a null canExecute means always
 * enabled. CanExecuteChanged rides on WPF's requery event, and InvalidateCanExecute forces a
 * requery on the UI thread so it can be called from other threads.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace com.dorrolix.framework {
	public class RelayCommand : ICommand {

		private Action<object> execute;
		private Func<object, bool> canExecute;

		public event EventHandler CanExecuteChanged {
			add {
				CommandManager.RequerySuggested += value;
			}
			remove {
				CommandManager.RequerySuggested -= value;
			}
		}

		public RelayCommand(Action<object> execute, Func<object, bool> canExecute = null) {
			this.execute = execute;
			this.canExecute = canExecute;
		}

		public bool CanExecute(object parameter) {
			return canExecute == null || canExecute(parameter);
		}

		public void Execute(object parameter) {
			execute(parameter);
		}

		public static void InvalidateCanExecute() {
			Application.Current.Dispatcher.Invoke(() => {
				CommandManager.InvalidateRequerySuggested();
			});
		}
	}
}
