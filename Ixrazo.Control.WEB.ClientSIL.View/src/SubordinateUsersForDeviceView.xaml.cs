using System.Windows;
using System.Windows.Controls;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
  public partial class SubordinateUsersForDeviceView : ChildWindow, ISubordinateUsersForDeviceView
  {
    private bool firstTimeFocused = true;

    /// <summary>
    /// Creates this instance.
    /// </summary>
    public SubordinateUsersForDeviceView()
    {
      // Language is set before InitializeComponent, so the bindings and controls created from XAML
      // format dates and numbers with the thread's current culture from the start.
      this.Language = System.Windows.Markup.XmlLanguage.GetLanguage(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
      InitializeComponent();

    }

    /// <summary>
    /// Handles the Loaded event of the ChildWindow control.
    /// 
    /// Workaround: mouse and keyboard events won't start working from the first time
    /// as Silverlight has no focus in the browser itself.
    /// </summary> 
    private void ChildWindow_Loaded(object sender, System.Windows.RoutedEventArgs e)
    {
      // as in case of opening a modal silverlight window is running is special iframe - TopLevelElement.Focus() returns "True" but really get the focus only Plugin
      if (!Application.Current.IsRunningOutOfBrowser)
      {
        // Only done inside the browser, because HtmlPage is tied to the hosting page. Out of
        // browser, the focus call is skipped.
        System.Windows.Browser.HtmlPage.Plugin.Focus();
      }
    }

    private void ChildWindow_GotFocus(object sender, System.Windows.RoutedEventArgs e)
    {
      // Only the first GotFocus is acted on. The flag is cleared so that later focus changes
      // inside the window do nothing.
      if (firstTimeFocused)
      {
        try
        {
          // if not running out of browser fixes the problem of a hanging
          // Silverlight Application at startup time - "Window has no focus" error
          firstTimeFocused = false;
        }
        catch
        { }
      }
    }
  }
}
