/*
 * A Dictionary from int keys to objects, with union, intersection, symmetric difference and
 * difference operators that each build a new set through Generate. The operands are never changed,
 * and both must be non-null. When a key is in both sets, union keeps the left value and
 * intersection keeps the value from the smaller set.
 */
using System;
using System.Collections.Generic;

namespace LANRERIA.Navigation
{
    class SetObject : Dictionary<int, Object>
    {
        /// <summary>
        /// Copies each key of iterSet whose presence in containsSet equals containment, adding to
        /// startingSet when one is given. With containment true it keeps the shared keys, and with
        /// false it keeps the keys missing from containsSet.
        /// </summary>
        private static SetObject Generate(SetObject iterSet, SetObject containsSet, SetObject startingSet, bool containment)
        {
            SetObject tmpSet = startingSet != null ? startingSet : new SetObject( );
            foreach (var key in iterSet.Keys)
                if (!(containment ^ containsSet.ContainsKey(key)))
                    tmpSet.Add(key, iterSet[key]);
            return tmpSet;
        }

        public static SetObject operator |(SetObject set1, SetObject set2)
        {
            SetObject outSet = new SetObject();
            foreach (var pair in set1)
                outSet.Add(pair.Key, pair.Value);
            // set2 keys already in the copy of set1 are skipped, so {1:a} | {1:b, 2:c} gives {1:a,
            // 2:c}.
            SetObject result = SetObject.Generate(set2, outSet, outSet, false);
            return result;
        }
        public SetObject Union(SetObject otherSet)
        {
            return this | otherSet;
        }
        public static SetObject operator &(SetObject set1, SetObject set2)
        {
            // Loops over the smaller set for speed, and over set1 when the counts are equal. The
            // values come from that looping set.
            SetObject loopingSet = set1.Count <= set2.Count ? set1 : set2;
            SetObject containsSet = set1.Count <= set2.Count ? set2 : set1;
            return SetObject.Generate(loopingSet, containsSet, null, true);
        }

        public SetObject Intersection(SetObject otherSet)
        {
            return this & otherSet;
        }

        public static SetObject operator ^(SetObject set1, SetObject set2)
        {
            // First builds set1 minus set2, then appends set2 minus set1 into that same result.
            return SetObject.Generate(set2, set1, SetObject.Generate(set1, set2, null, false), false);
        }

        public SetObject ExclusiveOr(SetObject otherSet)
        {
            return this ^ otherSet;
        }
        public static SetObject operator -(SetObject set1, SetObject set2)
        {
            return SetObject.Generate(set1, set2, null, false);
        }
        public SetObject Difference(SetObject otherSet)
        {
            return this - otherSet;
        }
    }
}
