using System;
using System.Windows;

namespace Lanbevel.NOAA14ReaderLib.Business.Converter
{
    internal partial class BatchConverter
    {
    }
}
