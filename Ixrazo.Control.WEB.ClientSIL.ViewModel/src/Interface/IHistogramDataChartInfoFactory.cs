/*
 * Declares a factory that turns a title and HistogramData into chart info.
 */
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface
{
    public interface IHistogramDataChartInfoFactory
    {
        HistogramDataChartInfo Create(string extHistogramTitle, HistogramData extHistogramData);
    }
}
