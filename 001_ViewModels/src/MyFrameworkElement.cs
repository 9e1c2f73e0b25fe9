using System.Windows;
using System.Windows.Input;

namespace ViewModels {
  /// <summary>
  /// A FrameworkElement for TestMouseBehavior that can raise a MouseMove event on itself.
  /// </summary>
  public class MyFrameworkElement : FrameworkElement {
    public void DoMouseMove() {
      RaiseEvent(new MouseEventArgs(Mouse.PrimaryDevice, 0) { RoutedEvent = Mouse.MouseMoveEvent });
    }
  }
}
