using System.Windows;

namespace com.dorrolix.framework
{
    // ReSharper disable once InconsistentNaming
    public delegate void MouseUpEventHandler(object sender, Point p);
}
