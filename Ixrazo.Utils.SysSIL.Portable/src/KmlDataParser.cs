/*
 * Reads KML from a stream and turns the first LineString of each Placemark into a named array of
 * Point3D. ParseKml walks the XML by local element names, so any namespace is accepted. It passes
 * each coordinates text to ParseKmlLineData, which splits it into tuples and builds points from
 * longitude, latitude and an optional altitude. Placemarks without a LineString, without
 * coordinates or without any parsable point are left out of the result. Both methods log entry and
 * exit, and an exception escaping either is logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Ixrazo.Utils.SysSIL.Portable.Geometry;
using Ixrazo.Utils.SysSIL.Portable.Interface;

namespace Ixrazo.Utils.SysSIL.Portable
{
    /// <summary>
    /// Implements IKmlDataParser; an instance keeps only its logger.
    /// </summary>
    public class KmlDataParser : IKmlDataParser
    {
        /// <summary>
        /// Receives the trace, info, warning and error messages of both methods.
        /// </summary>
        private readonly ILogger<KmlDataParser> log;
        
        public KmlDataParser(ILogger<KmlDataParser> extLogger)
        {
            log = extLogger;
        }

        #region IKmlDataParser Members

        public Tuple<string, Point3D[]>[] ParseKml(Stream extKmlDataStream)
        {
            try
            {
                log.Debug(">>> ParseKml() >>>");
                if (extKmlDataStream != null)
                {
                    // DTDs in the input are ignored rather than processed, and the whole document
                    // is loaded into memory before any Placemark is read.
                    XDocument xml = XDocument.Load(XmlReader.Create(extKmlDataStream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore }));
                    // Matching on LocalName finds Placemark elements at any depth and in any XML
                    // namespace.
                    XElement[] placeMarks =
                        (from x in xml.Descendants() where x.Name.LocalName == "Placemark" select x).ToArray<XElement>();
                    log.DebugFormat("{0} PlaceMark loaded from XML document", placeMarks.Length);
                    // The result follows the document order of the Placemarks; 5 is only an
                    // initial capacity.
                    var result = new List<Tuple<string, Point3D[]>>(5);
                    for (int i = 0; i < placeMarks.Length; i++)
                    {
                        XElement[] lineStrings =
                            (from x in placeMarks[i].Descendants() where x.Name.LocalName == "LineString" select x).
                                ToArray
                                <XElement>();
                        // Only Placemarks with at least one LineString descendant are used, and
                        // any further LineStrings are ignored.
                        if (lineStrings.Length >= 1)
                        {
                            // The first name element at any depth below the Placemark is used; if
                            // there is none, the name stays an empty string.
                            XElement nameEl =
                                (from x in placeMarks[i].Descendants() where x.Name.LocalName == "name" select x).
                                    FirstOrDefault<XElement>();
                            string name = string.Empty;
                            if (nameEl != null)
                            {
                                name = nameEl.Value;
                                log.InfoFormat("PlaceMark {0} contains 'name': {1}", i, name);
                            }
                            else
                            {
                                log.InfoFormat("PlaceMark {0} doesn't contains 'name'", i);
                            }
                            if (lineStrings[0] != null)
                            {
                                log.DebugFormat("PlaceMark: {0} contains 'LineString'", i);
                                // Only the first coordinates element of the first LineString is
                                // read.
                                XElement coordinats =
                                    (from x in lineStrings[0].Descendants() where x.Name.LocalName == "coordinates" select x).
                                        FirstOrDefault<XElement>();
                                if (coordinats != null && coordinats.Value != null)
                                {
                                    Point3D[] points = ParseKmlLineData(coordinats.Value);
                                    // A LineString whose text yields no point adds nothing, so the
                                    // result can have fewer entries than there are Placemarks.
                                    if (points != null && points.Length > 0)
                                    {
                                        log.WarnFormat("{0} points parsed from 'LineString' in 'PlaceMark' {1}", points.Length,
                                                        i);
                                        result.Add(new Tuple<string, Point3D[]>(name, points));
                                    }
                                    else
                                    {
                                        log.WarnFormat("Any point parsed from 'LineString' in 'PlaceMark' {0}", i);
                                    }
                                }
                            }
                            else
                            {
                                log.InfoFormat("PlaceMark: {0} doesn't contains 'LineString'", i);
                            }
                        }
                    }
                    return result.ToArray();
                }
                log.Error("extKmlDataStream is null");
                // A null stream is logged and answered with an empty array rather than an
                // exception.
                return new Tuple<string, Point3D[]>[0];
            }
            catch(Exception ex)
            {
                // Any failure, e.g. malformed XML, is logged and then rethrown to the caller.
                log.Error("ParseKml EXCEPTION",ex);
                throw ex;
            }
            finally
            {
                // The exit trace is written on success and on failure alike.
                log.Debug("<<< ParseKml() <<<");
            }
        }

        #endregion
        #region Provate routins

        /// <summary>
        /// Converts a KML coordinates text into points, skipping malformed tuples instead of
        /// failing the whole line.
        /// </summary>
        private Point3D[] ParseKmlLineData(string extKmlLineData)
        {
            try
            {

                log.DebugFormat(">>> ParseKmlLineData( '{0}') >>>", extKmlLineData ?? "null");
                if (extKmlLineData != null)
                {
                    // Spaces, tabs and line breaks separate tuples. Tokens of two characters or
                    // fewer, such as the empty ones from repeated spaces, are skipped.
                    string[] vals = extKmlLineData.Split(new[] { ' ', '\t', '\n', '\r' });
                    log.DebugFormat("'LineString' contains: {0} positions", vals.Length);
                    // The token count is an upper bound on the number of points, so it serves as
                    // the list capacity.
                    var listPoint = new List<Point3D>(vals.Length);
                    for (int i = 0; i < vals.Length; i++)
                    {
                        if (vals[i] != null && vals[i].Length > 2)
                        {
                            // Each tuple is lon,lat with an optional ,alt; a token with fewer than
                            // two parts, e.g. '123', is logged and skipped.
                            string[] coords = vals[i].Split(',');
                            if (coords != null && coords.Length > 1)
                            {
                                double lon;
                                double lat;
                                double alt = 0;
                                try
                                {
                                    // XmlConvert reads numbers in XML format regardless of the
                                    // current culture, so '.' is the decimal separator; the value
                                    // is then passed through Conversion.StDecimalToMs.
                                    lon = XmlConvert.ToDouble(coords[0]);
                                    lon = Conversion.StDecimalToMs(lon);
                                }
                                catch (Exception ex)
                                {
                                    // A bad longitude or latitude drops only this tuple, and the
                                    // loop continues with the next token.
                                    log.Error(string.Format("Parse param 0 - lon -  from position: {0} on index: {1} EXCEPTION",vals[i],i),ex);
                                    continue;
                                }
                                try
                                {
                                    lat = XmlConvert.ToDouble(coords[1]);
                                    lat = Conversion.StDecimalToMs(lat);
                                }
                                catch (Exception ex)
                                {
                                    log.Error(string.Format("Parse param 1 - lat -  from position: {0} on index: {1} EXCEPTION", vals[i], i),ex);
                                    continue;
                                }
                                // Altitude is optional: a missing or unparsable value becomes 0,
                                // and the point is still kept.
                                if (coords.Length > 2)
                                {
                                    try
                                    {
                                        alt = XmlConvert.ToDouble(coords[2]);
                                    }
                                    catch (Exception ex)
                                    {
                                        log.Error(string.Format("Parse param 2 - hgt -  from position: {0} on index: {1} EXCEPTION", vals[i], i), ex);
                                        alt = 0;
                                    }
                                }
                                // X holds the converted longitude, Y the converted latitude and Z
                                // the unconverted altitude; e.g. '10.25,20.5,30' gives Z = 30.
                                var p = new Point3D(lon, lat, alt);
                                listPoint.Add(p);
                            }
                            else
                            {
                                log.ErrorFormat("Can't parse at least 2 parameters from position: '{0}' on index: {1}", vals[i] ?? "null", i);
                            }
                        }
                    }
                    return listPoint.ToArray();
                }
                log.Error("extKmlLineData is null");
                // Null text gives an empty array.
                return new Point3D[0];
            }
            catch (Exception ex)
            {
                log.Error("ParseKmlLineData EXCEPTION", ex);
                // Unexpected failures are logged and passed on to ParseKml, whose own handler logs
                // them again and rethrows.
                throw ex;
            }
            finally
            {
                log.DebugFormat("<<< ParseKmlLineData( '{0}') <<<", extKmlLineData ?? "null");
            }
        }
        #endregion
               
    }
}
