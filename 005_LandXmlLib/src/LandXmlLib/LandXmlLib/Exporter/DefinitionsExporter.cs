/*
 * Exports each surface definition as a CSV of triangle faces, one file per definition, named from
 * fileName and a running counter. For each definition, MapPoints first indexes its points by id.
 * ExportFaces then resolves each face's three vertex indices against that map and writes every
 * kept triangle through ExportPoint as a closed ring of four vertex lines. The map must be built
 * before the faces are exported, because faces refer to points only by id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LandXmlLib.LandXMLClasses.Surfaces;
using LandXmlLib.LandXMLClasses.Surfaces.Faces;
using LandXmlLib.LandXMLClasses.Surfaces.Points;
using LandXmlLib.LandXMLClasses.Surfaces.SurfaceItemsType;

namespace LandXmlLib.Exporter
{
    internal class DefinitionsExporter : ISurfaceExporter
    {
        public IEnumerable<string> Export(Surface surface, string fileName, int fileCount)
        {
            var definitions = surface?.GetDefinitions();
            if (definitions == null || !definitions.Any())
                yield break;

            foreach (var def in definitions)
            {
                var tinFilename = $"{fileName}{fileCount}.csv";
                // A fresh map per definition keeps point ids from one definition from resolving
                // faces in another.
                var ptMap = new Dictionary<uint, P>();
                MapPoints(def, ptMap);

                using (var tinFile = new StreamWriter(tinFilename))
                {
                    ExportFaces(def, ptMap, tinFile);
                }

                fileCount++;
                yield return tinFilename;
            }
        }

        private void MapPoints(Definition def, IDictionary<uint, P> ptMap)
        {
            // A point without an Id is keyed by its 1-based position across all Pnts groups, so
            // the third point listed gets key 3 unless it has its own Id. When two points share a
            // key, the first one stays.
            uint id = 1;

            foreach (var pnts in def.Pnts)
                foreach (var p in pnts.P)
                {
                    var key = p.Id != null ? Convert.ToUInt32(p.Id) : id;
                    if (!ptMap.ContainsKey(key))
                        ptMap.Add(key, p);
                    id++;
                }
        }

        private void ExportFaces(Definition def, IDictionary<uint, P> ptMap, StreamWriter tinFile)
        {
            uint id = 1;
            var uniquePoints = new List<ExportPoint>();

            foreach (var faces in def.Faces)
                foreach (var f in faces.F)
                {
                    var pId1 = (uint)f.FirstVertexIndex;
                    var pId2 = (uint)f.SecondVertexIndex;
                    var pId3 = (uint)f.ThirdVertexIndex;

                    if ((!string.IsNullOrEmpty(f.I) && f.I == "1") || !ptMap.ContainsKey(pId1) ||
                        !ptMap.ContainsKey(pId2) || !ptMap.ContainsKey(pId3))
                        continue;

                    var point = new ExportPoint();
                    if (ptMap.TryGetValue(pId1, out var p1) && ptMap.TryGetValue(pId2, out var p2) &&
                        ptMap.TryGetValue(pId3, out var p3))
                    {
                        point.P1 = p1;
                        point.P2 = p2;
                        point.P3 = p3;
                    }
                    else
                    {
                        continue;
                    }

                    // Ids count only the kept faces, so the first exported triangle gets 1 and
                    // skipped faces leave no gaps.
                    point.Id = id++;
                    uniquePoints.Add(point);
                }

            // All triangles are collected first and then written in face order to the already open
            // writer.
            foreach (var uniquePoint in uniquePoints)
                tinFile.Write(uniquePoint.ToString());
        }
    }
}
