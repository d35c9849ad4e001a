using System.Windows.Controls;

namespace Ixrazo.Utils.SilverlightMap
{
    /// <summary>
    /// Интерактивный код для взаимодействия с пользователем.
    /// </summary>
    public partial class HighlightDeviceCircle : UserControl
    {
        /// <summary>
        /// Инициализация окна. В данном случае нам нужно только вызвать метод инициализации компонентов компилятора.
        /// (Создаст элементы управления, указанные в атрибуте x:Name в XAML-коде.)
        /// Дополнительной настройки не требуется, и, таким образом, в этом методе больше никаких действий не выполняется.
        /// </summary>
        
        public HighlightDeviceCircle()
        {
            InitializeComponent();
        }

        /////////////////////////////////////////////////////////////////
        /// <summary>
        /// Запуск анимации.
        /// </summary>
        
        public void StartHihglightAnimation()
        {
            // Both storyboards are stopped first so a repeated call restarts the ring from scale 0
            // and full opacity instead of being ignored mid-run.
            _highlightCircleStoryboard.Stop();
            _hideHighlightCircleStoryboard.Stop();

            // Grow and fade run together: the ring scales up over 0.5 s while fading out over 1 s.
            _highlightCircleStoryboard.Begin();
            _hideHighlightCircleStoryboard.Begin();
        }
    }
}
