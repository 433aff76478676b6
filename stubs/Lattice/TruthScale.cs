// Stand-in for the outside FCA engine behind the COM class Lattice.CFCAforInflexFacadeClass:
// the residuated lattice of truth degrees that SetResiduatedLatticeXML hands over, in the
// layout ResidualLattice.GetXmlPresentation writes (LANRERIA/TruthDegrees).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace Lattice
{
    /// <summary>
    /// Truth degrees by index with their order, infimum, supremum, residuum and the hedges
    /// (stressers) by name. Degrees are known outside by their ids (TruthValueOID).
    /// </summary>
    internal sealed class TruthScale
    {
        public int[] Ids;
        public bool[,] Leq;
        public int[,] Meet;
        public int[,] Join;
        public int[,] Res;
        public int Bottom;
        public int Top;
        public readonly Dictionary<string, int[]> Hedges = new Dictionary<string, int[]>();
        public bool IsCrisp;

        public int Count
        {
            get { return Ids.Length; }
        }

        /// <summary>The two-valued scale of a crisp context: 0 (not in relation) and 1.</summary>
        public static TruthScale Crisp()
        {
            TruthScale s = new TruthScale();
            s.IsCrisp = true;
            s.Ids = new int[] { 0, 1 };
            s.Leq = new bool[2, 2];
            for (int a = 0; a < 2; a++)
                for (int b = 0; b < 2; b++)
                    s.Leq[a, b] = a <= b;
            s.Complete();
            s.Res = new int[2, 2];
            for (int a = 0; a < 2; a++)
                for (int b = 0; b < 2; b++)
                    s.Res[a, b] = a <= b ? 1 : 0;
            return s;
        }

        /// <summary>
        /// Reads the degrees (Degrees/Degree id), their order (Orders/Order lessDegreeId,
        /// greaterDegreeId; without orders the document order is a chain), the residuum
        /// (Ress/Res) and the multiplication (Mults/Mult), and the hedges (Stresser: which="G"
        /// globalization, another which the identity, else its Map fromDegreeId/toDegreeId).
        /// A residuum the Ress table lacks is derived from the multiplication.
        /// </summary>
        public static TruthScale FromXml(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            XmlNode head = doc.SelectSingleNode("LANRERIA/TruthDegrees");
            if (head == null)
                throw new FormatException("LANRERIA/TruthDegrees not found");

            TruthScale s = new TruthScale();
            List<int> ids = new List<int>();
            foreach (XmlNode n in head.SelectNodes("Degrees/Degree"))
                ids.Add(IntAttr(n, "id"));
            if (ids.Count == 0)
                throw new FormatException("the residuated lattice has no truth degrees");
            s.Ids = ids.ToArray();
            int count = s.Count;

            s.Leq = new bool[count, count];
            XmlNodeList orders = head.SelectNodes("Orders/Order");
            for (int a = 0; a < count; a++)
                for (int b = 0; b < count; b++)
                    s.Leq[a, b] = orders.Count == 0 ? a <= b : a == b;
            foreach (XmlNode n in orders)
                s.Leq[s.IndexOf(IntAttr(n, "lessDegreeId")), s.IndexOf(IntAttr(n, "greaterDegreeId"))] = true;
            for (int k = 0; k < count; k++)
                for (int a = 0; a < count; a++)
                    for (int b = 0; b < count; b++)
                        if (s.Leq[a, k] && s.Leq[k, b])
                            s.Leq[a, b] = true;
            for (int a = 0; a < count; a++)
                for (int b = 0; b < count; b++)
                    if (a != b && s.Leq[a, b] && s.Leq[b, a])
                        throw new FormatException("the order of the truth degrees has a cycle");
            s.Complete();

            int[,] mult = s.Table(head.SelectNodes("Mults/Mult"));
            s.Res = s.Table(head.SelectNodes("Ress/Res"));
            for (int a = 0; a < count; a++)
                for (int b = 0; b < count; b++)
                {
                    if (s.Res[a, b] >= 0)
                        continue;
                    // a -> b is the greatest c with a * c <= b
                    int r = s.Bottom;
                    for (int c = 0; c < count; c++)
                    {
                        if (mult[a, c] < 0)
                            throw new FormatException(string.Format(CultureInfo.InvariantCulture,
                                "the residuum of degrees {0} and {1} is not defined", s.Ids[a], s.Ids[b]));
                        if (s.Leq[mult[a, c], b])
                            r = s.Join[r, c];
                    }
                    s.Res[a, b] = r;
                }

            int sid = 0;
            foreach (XmlNode n in head.SelectNodes("Stresser"))
            {
                sid++;
                XmlAttribute name = n.Attributes["name"];
                XmlAttribute which = n.Attributes["which"];
                int[] map = new int[count];
                for (int a = 0; a < count; a++)
                {
                    if (which != null && which.Value == "G")
                        map[a] = a == s.Top ? s.Top : s.Bottom;
                    else
                        map[a] = a;
                }
                if (which == null)
                    foreach (XmlNode m in n.SelectNodes("Map"))
                        map[s.IndexOf(IntAttr(m, "fromDegreeId"))] = s.IndexOf(IntAttr(m, "toDegreeId"));
                s.Hedges[name != null ? name.Value : string.Format(CultureInfo.InvariantCulture, "Stresser ({0})", sid)] = map;
            }
            return s;
        }

        /// <summary>Index of the degree with this id.</summary>
        public int IndexOf(int id)
        {
            int ix = Array.IndexOf(Ids, id);
            if (ix < 0)
                throw new FormatException(string.Format(CultureInfo.InvariantCulture, "unknown truth degree {0}", id));
            return ix;
        }

        /// <summary>The identity hedge, or the named hedge of the lattice.</summary>
        public int[] Hedge(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                int[] id = new int[Count];
                for (int a = 0; a < Count; a++)
                    id[a] = a;
                return id;
            }
            int[] map;
            if (!Hedges.TryGetValue(name, out map))
                throw new FormatException("the residuated lattice has no stresser named " + name);
            return map;
        }

        /// <summary>Infimum and supremum of every pair, the least and the greatest degree.</summary>
        void Complete()
        {
            int count = Count;
            Meet = new int[count, count];
            Join = new int[count, count];
            for (int a = 0; a < count; a++)
                for (int b = 0; b < count; b++)
                {
                    Meet[a, b] = Bound(a, b, true);
                    Join[a, b] = Bound(a, b, false);
                }
            Bottom = Meet[0, 0];
            Top = Join[0, 0];
            for (int a = 1; a < count; a++)
            {
                Bottom = Meet[Bottom, a];
                Top = Join[Top, a];
            }
        }

        int Bound(int a, int b, bool lower)
        {
            int count = Count;
            for (int c = 0; c < count; c++)
            {
                bool bound = lower ? Leq[c, a] && Leq[c, b] : Leq[a, c] && Leq[b, c];
                if (!bound)
                    continue;
                bool best = true;
                for (int d = 0; d < count && best; d++)
                {
                    bool other = lower ? Leq[d, a] && Leq[d, b] : Leq[a, d] && Leq[b, d];
                    if (other)
                        best = lower ? Leq[d, c] : Leq[c, d];
                }
                if (best)
                    return c;
            }
            throw new FormatException(string.Format(CultureInfo.InvariantCulture,
                "the truth degrees {0} and {1} have no {2}", Ids[a], Ids[b], lower ? "infimum" : "supremum"));
        }

        int[,] Table(XmlNodeList nodes)
        {
            int[,] t = new int[Count, Count];
            for (int a = 0; a < Count; a++)
                for (int b = 0; b < Count; b++)
                    t[a, b] = -1;
            foreach (XmlNode n in nodes)
            {
                int result = IntAttr(n, "resultDegreeId");
                if (result >= 0)
                    t[IndexOf(IntAttr(n, "firstDegreeId")), IndexOf(IntAttr(n, "secondDegreeId"))] = IndexOf(result);
            }
            return t;
        }

        static int IntAttr(XmlNode n, string name)
        {
            XmlAttribute a = n.Attributes[name];
            if (a == null)
                throw new FormatException(n.Name + " has no " + name);
            return int.Parse(a.Value, CultureInfo.InvariantCulture);
        }
    }
}
