/*
 * Change callback that copies a dependency property's new value into the CLR property of the same
 * name, using reflection.
 */
using System.Windows;

namespace WelreTro.Comm
{
    public static class Extention
    {
        public static void ValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            obj.GetType().GetProperty(e.Property.Name).SetValue(obj, e.NewValue, null);
        }
    }
}
