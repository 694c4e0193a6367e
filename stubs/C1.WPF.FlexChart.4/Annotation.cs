// Stand-in for ComponentOne FlexChart's annotations (C1.WPF.Chart.Annotation.AnnotationLayer and Text,
// C1.Chart.Annotation.AnnotationAttachment and AnnotationPosition; commercial, not served by any registry):
// a layer holding text annotations placed at a data index, which the stand-in C1FlexChart draws.
using System.Collections.Generic;
using System.Windows;
using C1.Chart.Annotation;
using C1.WPF.Chart;

namespace C1.WPF.Chart.Annotation
{
    public class AnnotationLayer
    {
        public List<Text> Annotations { get; } = new List<Text>();
    }

    public class Text
    {
        public AnnotationAttachment Attachment { get; set; }

        public string Content { get; set; }

        // X: index of the data point, Y: value on the Y axis.
        public Point Location { get; set; }

        public AnnotationPosition Position { get; set; }

        public ChartStyle Style { get; set; } = new ChartStyle();
    }
}

namespace C1.Chart.Annotation
{
    public enum AnnotationAttachment
    {
        DataIndex
    }

    public enum AnnotationPosition
    {
        Left
    }
}
