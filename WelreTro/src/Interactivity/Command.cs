/*
 * Wraps a parameterless Action as an ICommand. The constructor rejects a null callback, CanExecute
 * returns true for any parameter unless it is overridden, and Execute checks CanExecute before
 * calling the callback, ignoring the parameter.
 */
using System;
using System.Windows.Input;

namespace WelreTro.Interactivity
{
	public class Command : ICommand
	{
		#region Fields
		private Action m_Callback;
		#endregion
		#region ICommand Members
		public event System.EventHandler CanExecuteChanged;
		#endregion
		#region Constructors
		public Command(Action callback)
		{
			if (callback == null)
			{
				throw new ArgumentNullException("callback");
			}
			m_Callback = callback;
		}
		#endregion
		#region Methods
		public virtual bool CanExecute(object parameter)
		{
            return true;
		}
		public virtual void Execute(object parameter)
		{
			if (!CanExecute(parameter)) return;
			m_Callback();
		}
		#endregion
	}
}
