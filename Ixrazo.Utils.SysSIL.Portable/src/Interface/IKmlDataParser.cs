using System;
using System.IO;
using Ixrazo.Utils.SysSIL.Portable.Geometry;

namespace Ixrazo.Utils.SysSIL.Portable.Interface
{
    /// <summary>
    /// This interface defines method to parse submitted KML data and extract domain related data from.
    /// </summary>
    public interface IKmlDataParser
    {
        /// <summary>
        /// Parsers the KML data.
        /// </summary>
        /// <param name="extKmlDataStream">KML file data in stream.</param>
        Tuple<string, Point3D[]>[] ParseKml(Stream extKmlDataStream);
    }
}
