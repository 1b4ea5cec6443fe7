/*
 * Fixes T to object, so any parameter, including null, reaches the callback without a failing
 * cast.
 */
using System;

namespace WelreTro.Interactivity
{
	public class RelayCommand : GenericCommand<object>
	{
		#region Constructors
        public RelayCommand(Action<object> callback) : base(callback) { }
		#endregion
	}
}
