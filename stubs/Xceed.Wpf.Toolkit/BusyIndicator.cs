// Stand-in for Xceed.Wpf.Toolkit.BusyIndicator (Extended WPF Toolkit, not served by any registry): a content
// control that lays a grey overlay showing BusyContent over its content while IsBusy is true.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace Xceed.Wpf.Toolkit
{
    public class BusyIndicator : ContentControl
    {
        public static readonly DependencyProperty IsBusyProperty =
            DependencyProperty.Register("IsBusy", typeof(bool), typeof(BusyIndicator), new PropertyMetadata(false));

        /// <summary>
        /// The default is null, so the overlay shows no text unless BusyContent is set; the
        /// toolkit's BusyIndicator defaults to a "Please wait..." text.
        /// </summary>
        public static readonly DependencyProperty BusyContentProperty =
            DependencyProperty.Register("BusyContent", typeof(object), typeof(BusyIndicator), new PropertyMetadata(null));

        public BusyIndicator()
        {
            var root = new FrameworkElementFactory(typeof(Grid));

            var content = new FrameworkElementFactory(typeof(ContentPresenter));
            root.AppendChild(content);

            var overlay = new FrameworkElementFactory(typeof(Border));
            overlay.SetValue(Border.BackgroundProperty, new SolidColorBrush(Color.FromArgb(128, 200, 200, 200)));
            // The overlay shows as soon as IsBusy turns true; the toolkit waits DisplayAfter first
            // and also shows a progress bar.
            overlay.SetBinding(VisibilityProperty, new Binding("IsBusy")
            {
                RelativeSource = RelativeSource.TemplatedParent,
                Converter = new BooleanToVisibilityConverter()
            });

            var busyContent = new FrameworkElementFactory(typeof(ContentPresenter));
            busyContent.SetValue(HorizontalAlignmentProperty, HorizontalAlignment.Center);
            busyContent.SetValue(VerticalAlignmentProperty, VerticalAlignment.Center);
            busyContent.SetBinding(ContentPresenter.ContentProperty, new Binding("BusyContent")
            {
                RelativeSource = RelativeSource.TemplatedParent
            });
            overlay.AppendChild(busyContent);
            root.AppendChild(overlay);

            Template = new ControlTemplate(typeof(BusyIndicator)) { VisualTree = root };
        }

        public bool IsBusy
        {
            get { return (bool)GetValue(IsBusyProperty); }
            set { SetValue(IsBusyProperty, value); }
        }

        public object BusyContent
        {
            get { return GetValue(BusyContentProperty); }
            set { SetValue(BusyContentProperty, value); }
        }
    }
}
