/*
 * Wraps an Action<T> as an ICommand. Execute checks CanExecute, which returns true unless
 * overridden, then casts the command parameter to T and passes it on.
 */
using System;
using System.Windows.Input;

namespace WelreTro.Interactivity
{
	public class GenericCommand<T> : ICommand
	{
		#region Fields
		private Action<T> m_Callback;
		#endregion
		#region ICommand Members
		public event System.EventHandler CanExecuteChanged;
		#endregion
		#region Constructors
		public GenericCommand(Action<T> callback)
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
			// A parameter of another type throws InvalidCastException, and a null parameter throws
			// when T is a value type.
			m_Callback((T)parameter);
		}
		#endregion
	}
}
