/*
 * Extends Scale with a list of truth values, so each relation between a scale value and a scale
 * attribute carries a degree taken from that list. Truth values can be generated evenly, added,
 * looked up by OID and checked by their string form. AddScaleRelation accepts a truth value only
 * when its text matches one already in the list, then delegates to the base AddRelation. GetNewOID
 * gives the next ID for each of the scale's lists as the largest existing ID plus one. Clone
 * copies every list and reruns InitScaleRelations, and ReplaceTruthValues swaps in a group of the
 * same size while retargeting relations by position.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using LANRERIA.TruthValues;
using LANRERIA.MVAController.Exceptions;

namespace LANRERIA.MVAController.Scale
{
    [Serializable]
    public class FuzzyScale : Scale
    {

        private List<TruthValue> m_TruthValues = null;
       

        public FuzzyScale()
        {
            m_TruthValues = new List<TruthValue>();
        }

        public List<TruthValue> xCreateDefaultTruthValues(int truthValuesCount)
        {
            List<TruthValue> truthValues = new List<TruthValue>();

            double max = 1f / truthValuesCount;
            double val = max;
            TruthValue t = null;
            int oid = 1;
            int i = 0;
            while (i < truthValuesCount)
            {
                t = CreateNewTruthValue<double>();
                t.Value = Math.Round(val, 6);
                // Overwrites the OID that CreateNewTruthValue assigned, because that one is
                // computed from m_TruthValues, which this loop does not fill.
                t.TruthValueOID = oid;
                truthValues.Add(t);
                val += max;
                oid++;
                i++;
            }
            return truthValues;
        }

        public FuzzyScale(int oid, string name, string typ, int truthValuesCount, EnumScaleType scaleType):this()
        {
            // When the count is zero or less, the empty list made by this() is kept.
            if (truthValuesCount > 0)
            {
                m_TruthValues = LANRERIA.TruthValues.TruthValuesGroup.CreateTruthValues01(truthValuesCount);
            }
            m_Name = name;
            m_ValueType = typ;
            m_ScaleOID = oid;
            m_ScaleType = scaleType;
        }

        public bool CheckTruthValue(TruthValue hodnota)
        {
            foreach (TruthValue truthValue in m_TruthValues)
            {
                if (truthValue.ToString() == hodnota.ToString())
                {
                    return true;
                }
            }
            return false;
        }

        public override TruthValue FindTruthValue(int id)
        {
            foreach (TruthValue truth in m_TruthValues)
	        {
		        if(truth.TruthValueOID == id)
                    return truth;
            }
            return null;
        }

        public List<TruthValue> TruthValues
        {
            get { return m_TruthValues; }
            set { m_TruthValues = value; }
        }

        /// <summary>
        /// Derived from the list, so it is left out of serialization.
        /// </summary>
        [XmlIgnore()]
        public int TruthValuesCount
        {
            get { return m_TruthValues.Count; }
        }

        /// <summary>
        /// Overloading metoda z bivalentních škál - přidá ke škále relaci 
        /// (resp. prvek z intervetu na atribut z m-dimenzionální tabulky s pravdivostní hodnotou relace) doplněnou o parametr pravdivosti relace 
        /// </summary>
        /// <param name="value"></param>
        /// <param name="atribut"></param>
        /// <param name="truthValue"></param>
        public ScaleRelation AddScaleRelation(ScaleValue value, ScaleAtribute atribut, TruthValue truthValue)
        {
            // The check runs before AddRelation, so a rejected truth value leaves the relations
            // unchanged.
            if (!CheckTruthValue(truthValue))
            {
                throw new WrongFScaleTruthValueException("Pravdivostní hodnota relace neodpovídá povolené hodnotě"); 
            }
            return AddRelation(value, atribut, truthValue);
        }

        public override string ToString()
        {
            return String.Format("{0}", m_Name);
        }

        public override Scale Clone()
        {
            // Attributes, values and truth values are cloned one by one, while relations are
            // cloned with only their OIDs (see ScaleRelation.Clone). For that reason
            // InitScaleRelations is called last, once every list has been filled.
            FuzzyScale f = new FuzzyScale();
            f.m_Name = this.m_Name;
            f.m_DTFormat = this.m_DTFormat;
            f.Description = this.Description;
            f.m_ScaleOID = this.ScaleOID;
            f.ScaleType = this.ScaleType;
            f.ValueType = this.ValueType;
            foreach (ScaleAtribute attr in this.ScaleAtributes)
            {
                f.ScaleAtributes.Add(attr.Clone());
            }
            foreach (ScaleValue val in this.ScaleValues)
            {
                f.ScaleValues.Add(val.Clone());
            }
            foreach (TruthValue truth in this.TruthValues)
            {
                f.TruthValues.Add(truth.Clone());
            }
            foreach (ScaleRelation r in this.Relations)
            {
                ScaleRelation relation = r.Clone();
                f.Relations.Add(relation);
            }
            f.InitScaleRelations();
            return f;
        }

        public TruthValueConcrete<T> CreateNewTruthValue<T>()
        {
            // The OID is one more than the largest truth value OID now in the list. The value
            // itself is not added, so two calls made before AddTruthValue return the same OID.
            TruthValueConcrete<T> tv = new TruthValueConcrete<T>();
            tv.TruthValueOID = this.GetNewOID(Scale.ListEnum.TruthValue);
            return tv;
        }

        public void AddTruthValue(TruthValue truth)
        {
            m_TruthValues.Add(truth);
        }

        protected override int GetNewOID(Scale.ListEnum seznam)
        {
            // For each list the result is the largest OID plus one. For example, attribute OIDs 2
            // and 5 give 6. Because max starts at 0, an empty list, a list of only negative OIDs
            // or an enum member without a case all give 1.
            int max = 0;
            switch (seznam)
            {
                case ListEnum.Attribute:
                    if (this.ScaleAtributes.Count == 0)
                    {
                        max = 0;
                    }
                    else
                    {
                        foreach (ScaleAtribute atribut in ScaleAtributes)
                        {
                            if (max <= atribut.ScaleAtributeOID)
                            {
                                max = atribut.ScaleAtributeOID;
                            }
                        }
                    }
                    break;

                case ListEnum.Value:
                    if (ScaleValues.Count == 0)
                    {
                        max = 0;
                    }
                    else
                    {
                        foreach (ScaleValue val in ScaleValues)
                        {
                            if (max <= val.ScaleValueOID)
                            {
                                max = val.ScaleValueOID;
                            }
                        }
                    }
                    break;

                case ListEnum.Relation:
                    if (Relations.Count == 0)
                    {
                        max = 0;
                    }
                    else
                    {
                        foreach (ScaleRelation rel in Relations)
                        {
                            if (max <= rel.RelationOID)
                            {
                                max = rel.RelationOID;
                            }
                        }
                    }
                    break;
                case ListEnum.TruthValue:
                    if (m_TruthValues.Count == 0)
                    {
                        max = 0;
                    }
                    else
                    {
                        foreach(TruthValue truth in m_TruthValues)
                        {
                            if (max <= truth.TruthValueOID)
                            {
                                max = truth.TruthValueOID;
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
            max++;
            return max;
        }


        /// <summary>
        /// Zjisti, jestli je znakli posup double {1,0} tak, jestli odpovida fuzzy scale
        /// </summary>
        /// <returns></returns>
        public bool IsFuzzyScaleTV01()
        {
            // Convert.ToInt32 rounds to the nearest integer (ties go to even), so the test asks
            // whether the extremes round to 1 and 0. Values 0.25 to 1 pass, and so do 0.4 to 0.6.
            // Truth values that are neither double nor int make both lookups null, which gives
            // false.
            bool isFuzzy = false;
            if (GetMaxTruthValue() != null && GetMinTruthValue() != null)
            {
                if (System.Convert.ToInt32(this.GetMaxTruthValue().Value) == 1 && System.Convert.ToInt32(this.GetMinTruthValue().Value) == 0)
                {
                    isFuzzy = true;
                } 
            }
            return isFuzzy;
        }

        public TruthValue GetMinTruthValue()
        {
            TruthValue result = null;
            if (m_TruthValues.Count > 0)
            {
                if (m_TruthValues[0].Value is double)
                {
                    double min = Double.MaxValue;
                    foreach (TruthValueConcrete<double> truthValue in m_TruthValues)
                    {
                        if( (double)truthValue.Value <= min)
                        {
                            min = (double)truthValue.Value;
                            result = truthValue;
                        }
                    }
                }else if( m_TruthValues[0].Value is int)
                {
                    int min = int.MaxValue;
                    foreach (TruthValueConcrete<int> truthValue in m_TruthValues)
                    {
                        if ((int)truthValue.Value <= min)
                        {
                            min = (int)truthValue.Value;
                            result = truthValue;
                        }
                    }
                }
            }
            return result;    
        }

        public TruthValue GetMaxTruthValue()
        {
            TruthValue result = null;
            if (m_TruthValues.Count > 0)
            {
                if (m_TruthValues[0].Value is double)
                {
                    double max = Double.MinValue;
                    foreach (TruthValueConcrete<double> truthValue in m_TruthValues)
                    {
                        if ((double)truthValue.Value >= max)
                        {
                            max = (double)truthValue.Value;
                            result = truthValue;
                        }
                    }
                }
                else if (m_TruthValues[0].Value is int)
                {
                    int max = int.MinValue;
                    foreach (TruthValueConcrete<int> truthValue in m_TruthValues)
                    {
                        if ((int)truthValue.Value >= max)
                        {
                            max = (int)truthValue.Value;
                            result = truthValue;
                        }
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Zmeni pravdive hodnoty relaci v teto skale a uvadi je v soulad se skupinou pravdivych hondot
        /// Skupina pravdivych hodnot nejprve porovna jestli se nezmenil pocet TV, pokud se zmenil dojde k vyjimce
        /// Pokud se pocet nezmenial porovnava se TVGroup a vsechny relace z relacniho seznamu. Pokud je shoda tak vsechny relace v relacnim seznamu reprezentujici danou TV se zmeni
        /// a timto se zajisti soulad pravdivostnich hodnot mezi relacemi v tabulce a skupinou pravdivostnich hodnot
        /// </summary>
        /// <param name="tvGroup"></param>
        public void ReplaceTruthValues(TruthValues.TruthValuesGroup tvGroup)
        {
            // The old and new lists are paired by index: relations holding old value i move to new
            // value i. The switched flags stop a relation from being moved twice. With old [a, b]
            // and new [b, c], a relation on a becomes b at i = 0 and is then skipped at i = 1, so
            // only relations that started on b become c.
            if (tvGroup == null)
            {
                throw new ArgumentNullException("Prázdná skupina pravdivostních hodnot");
            }
            if (tvGroup.ValuesCount != this.TruthValuesCount)
            {
                throw new ArgumentException("Nelze změnit počet pravdivostních hodnot u škály");
            }
            int groupSize = tvGroup.ValuesCount;
            TruthValue oldTV = null;
            TruthValue newTV = null;
            bool[] switched = new bool[this.Relations.Count];
            for (int i = 0; i < groupSize; i++)
            {
                oldTV = this.TruthValues[i];
                newTV = tvGroup.TruthValues[i];
                int r = 0;
                foreach(ScaleRelation rel in this.Relations)
                {
                    if (!switched[r] && rel.TruthValue.Equals(oldTV))
                    {
                        // The reference and the OID are both set because the TruthValue setter
                        // does not update TruthValueOID.
                        rel.TruthValue = newTV;
                        rel.TruthValueOID = newTV.TruthValueOID;
                        switched[r] = true;
                    }
                    r++;
                }
            }
            // The group's own objects are stored, not clones, so later changes to the group's
            // values also show here.
            this.TruthValues.Clear();
            foreach(TruthValue tv in tvGroup.TruthValues)
            {
                this.TruthValues.Add(tv);
            }
        }
    }
}
