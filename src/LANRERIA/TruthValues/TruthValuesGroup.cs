/*
 * Holds a named group of truth values of one kind (string, int or double) and builds evenly spaced
 * groups over an interval. Each new entry gets the next free ID from the group. The list order is
 * set by SortMinMax through TVComparer, and that order drives the Orders chain in the XML export,
 * the rows of the DataTable and GetOrderByValue. Typ decides which concrete class
 * CreateNewTruthValue makes and which branch the min/max and table code take. Typ is not
 * serialized, so InitAfterDeserialize rebuilds it from the first stored value after XML loading.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using LANRERIA.CommonClasses;

namespace LANRERIA.TruthValues
{
    /// <summary>
    /// Skupina pravdivostních hodnot
    /// </summary>
    [Serializable()]
    public class TruthValuesGroup : IXmlDeserializable, IDeserializationCallback
    {
        #region Fields

        /// <summary>
        /// List pravdivostních hodnot
        /// </summary>
        private List<TruthValue> m_TruthValues;
        /// <summary>
        /// Typ pravdivostních hodnot
        /// </summary>
        private TypeTruthValueEnum m_Typ;
        /// <summary>
        /// Název skupiny pravdivostních hodnot
        /// </summary>
        private string m_Name;
        /// <summary>
        /// Popis
        /// </summary>
        private string m_Description;
        #endregion

        #region Properties

        /// <summary>
        /// Popis
        /// </summary>
        public string Description
        {
            // Written as the Comment element by GetXmlPresentation, where null becomes an empty
            // string.
            get { return m_Description; }
            set { m_Description = value; }
        }

        #endregion



        #region Konstruktor

        /// <summary>
        /// Konstruktor
        /// </summary>
        public TruthValuesGroup()
        {
            // The list is created here and never replaced, so every member reads m_TruthValues
            // without a null check.
            m_TruthValues = new List<TruthValue>();
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="name">Název skupiny pravdivostních hodnot</param>
        /// <param name="typ">Typ pravdivostních hodnot</param>
        public TruthValuesGroup(string name, TypeTruthValueEnum typ)
            : this()
        {
            // The type set here is what CreateNewTruthValue later switches on to pick the concrete
            // value class.
            m_Typ = typ;
            m_Name = name;
        }

        #endregion

        #region Static methods 

        /// <summary>
        /// Vytvoří skupinu pravdivostních hodnot
        /// </summary>
        /// <param name="name">Název skupiny pravdivostních hodnot</param>
        /// <param name="typ">Datový typ pravdivostních hodnot</param>
        /// <param name="tvCount">Požadovaný počet pravdivostních hodnot</param>
        /// <param name="intervalFrom">Hodnota počátku intervalu pravdivosti</param>
        /// <param name="intervalTo">Hodnota konce intervalu pravdivosti</param>
        /// <param name="valuesRound">Zaokrouhlení hodnot</param>
        /// <typeparam name="T">Typ pravdivostních hodnot</typeparam>
        public static TruthValuesGroup CreateTruthValueGroup<T>(string name, TypeTruthValueEnum typ, int tvCount, T intervalFrom, T intervalTo, int valuesRound)
        {
            // Needs at least two values, because the first and last entries are always the
            // interval ends.
            if (tvCount <= 1)
            {
                throw new ArgumentException("Počet pravdivostních hodnot musí být větší než 1");
            }
            // For value types such as int and double, comparing T to null is always false, so
            // these checks only take effect for reference types.
            if (intervalFrom == null)
            {
                throw new ArgumentNullException("Hodnota počátku intervalu nesmí být nezadaná");
            }
            else if (intervalTo == null)
            {
                throw new ArgumentNullException("Hodnota konce intervalu nesmí být nezadaná");
            }
            else
            {
                // The concrete class of each entry follows the typ argument through
                // CreateNewTruthValue, while the stored values come from T, so typ and T are
                // expected to describe the same kind.
                TruthValuesGroup newTVG = new TruthValuesGroup(name, typ);
                // From here on tvCount is the number of steps, not values: the first value,
                // tvCount-1 middle values and the last value give the requested count back, e.g. 5
                // requested gives 4 steps.
                tvCount = tvCount - 1;
                if (typeof(T) == typeof(double))
                {
                    if (Convert.ToDouble(intervalTo) < Convert.ToDouble(intervalFrom))
                        throw new ArgumentException("Hodnota počátku intervalu pravdivostních hodnot je menší než konec intervalu");
                    double interval = Convert.ToDouble(intervalTo) - Convert.ToDouble(intervalFrom);
                    // The step is rounded to valuesRound decimals. Example: 0 to 1 with 4 values
                    // gives 3 steps of Round(0.333…, 2) = 0.33, so the values are 0, 0.33, 0.66,
                    // 1.
                    double intervalVal = Math.Round(interval / (double)tvCount,valuesRound);
                    double newVal = Convert.ToDouble(intervalFrom);
                    TruthValue tv = null;
                    tv = newTVG.CreateNewTruthValue();
                    tv.Value = intervalFrom;
                    newTVG.TruthValues.Add(tv);
                    for (int i = 1; i < tvCount; i++)
                    {
                        newVal = newVal + intervalVal;
                        tv = newTVG.CreateNewTruthValue();
                        tv.Value = newVal;
                        newTVG.TruthValues.Add(tv);
                    }
                    // The last entry is set to intervalTo itself rather than to the accumulated
                    // sum, so rounding drift only affects the middle values.
                    tv = newTVG.CreateNewTruthValue();
                    tv.Value = intervalTo;
                    newTVG.TruthValues.Add(tv);

                    return newTVG;
                }
                else if (typeof(T) == typeof(int))
                {
                    if (Convert.ToInt32(intervalTo) < Convert.ToInt32(intervalFrom))
                        throw new ArgumentException("Hodnota počátku intervalu pravdivostních hodnot je menší než konec intervalu");
                    int interval = Convert.ToInt32(intervalTo) - Convert.ToInt32(intervalFrom);
                    // Integer division drops the remainder. Example: 0 to 10 with 4 values gives a
                    // step of 10/3 = 3 and values 0, 3, 6, 10, so the final gap absorbs the
                    // remainder.
                    int intervalVal = interval / (int)tvCount;
                    int newVal = Convert.ToInt32(intervalFrom);
                    TruthValue tv = null;
                    tv = newTVG.CreateNewTruthValue();
                    tv.Value = intervalFrom;
                    newTVG.TruthValues.Add(tv);
                    for (int i = 1; i < tvCount; i++)
                    {
                        newVal = newVal + intervalVal;
                        tv = newTVG.CreateNewTruthValue();
                        tv.Value = newVal;
                        newTVG.TruthValues.Add(tv);
                    }
                    tv = newTVG.CreateNewTruthValue();
                    tv.Value = intervalTo;
                    newTVG.TruthValues.Add(tv);

                    return newTVG;
                }
                else
                {
                    // Only double and int are generated here, and the group built above is
                    // discarded when this throws.
                    throw new ArgumentException("Unsupported type of TruthValues: " + typeof(T));
                }
            }
        }

        /// <summary>
        /// Vytvoří hodnoty na intervalu 0 do 1
        /// </summary>
        /// <param name="tvCount">Požadovaný počet pravdivostních hodnot</param>
        public static List<TruthValue> CreateTruthValues01(int tvCount)
        {
            // Same rule as CreateTruthValueGroup: at least the two ends 0 and 1 must exist.
            if (tvCount <= 1)
            {
                throw new ArgumentException("Počet pravdivostních hodnot musí být větší než 1");
            }
            else
            {
                List<TruthValue> retList = new List<TruthValue>();
                // Converts the value count into a step count, e.g. 3 values give 2 steps of 0.5
                // and the values 0, 0.5, 1.
                tvCount = tvCount - 1;
                int i = 1;
                //start of interval
                double intervalFrom = 0d;
                //end of interval values
                double intervalTo = 1d;

                double interval = intervalTo-intervalFrom;

                //roung th values
                int rnd = 4;
                // The step is rounded to 4 decimals, e.g. 4 values give 0.3333 and the values 0,
                // 0.3333, 0.6666, 1.
                double intervalVal = Math.Round(interval / (double)tvCount,rnd);
                double newVal = intervalFrom;

                TruthValue tv = null;

                //first value (0)
                tv = new TruthValueConcrete<double>();
                tv.Value =0d;
                // IDs are numbered from 1 by the counter i. They are not taken from GetNextID,
                // because the returned list belongs to no group.
                tv.TruthValueOID =(i++);

                retList.Add(tv);

                for (int k = 1; k < tvCount; k++)
                {
                    newVal = newVal + intervalVal;
                    tv = new TruthValueConcrete<double>();
                    tv.Value = newVal;
                    tv.TruthValueOID =(i++);
                    retList.Add(tv);
                }

                // The final entry is exactly 1 regardless of how rounding left the accumulated
                // value.
                tv = new TruthValueConcrete<double>();
                tv.Value = 1d;
                tv.TruthValueOID =(i++);
                retList.Add(tv);

                return retList;

            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Typ pravdivostních hodnot
        /// </summary>
        [XmlIgnore]
        public TypeTruthValueEnum Typ
        {
            // Changing Typ does not convert existing entries. It only changes which class new
            // entries get and which branch the min/max, table and export code follow.
            get { return m_Typ; }
            set { m_Typ = value; }
        }

        /// <summary>
        /// Seznam pravdivostních hodnot
        /// </summary>
        [XmlElement("TruthValues")]
        public List<TruthValue> TruthValues
        {
            get
            {
                // Returns the internal list itself, so adding through this property changes the
                // group directly. CreateTruthValueGroup relies on that after taking an ID from
                // CreateNewTruthValue.
                return m_TruthValues;
            }
        }

        /// <summary>
        /// Název skupiny pravdivostních hodnot
        /// </summary>
        [XmlAttribute("Name")]
        public string Name
        {
            // A null name reads as an empty string, so ToString and the XML export never see null
            // here.
            get { return m_Name ?? string.Empty; }
            set { m_Name = value; }
        }

        /// <summary>
        /// Počet pravdivostních hodnot
        /// </summary>
        public int ValuesCount
        {
            get { return m_TruthValues.Count; }
        }

        #endregion

        #region Private methods 

        /// <summary>
        /// Vrátí další ID k vytvoření nové pravdivostní hodnoty
        /// </summary>
        private int GetNextID()
        {
            // Starts at 1 and takes the largest OID that is at least 1, then adds one. Both an
            // empty list and a list holding only ID 1 give 2, and IDs {1, 3} give 4.
            int newID = 1;
            
            foreach (TruthValue truthValue in m_TruthValues)
            {
                //uložíme maximální ID pravdivostní hodnoty
                if (truthValue.TruthValueOID >= newID)
                {
                    // Tracks the maximum rather than the count, so gaps left by deleted values are
                    // never reused.
                    newID = truthValue.TruthValueOID;
                }
            }
            //nové ID je nejvyšší nalezené + 1
            newID = newID + 1;
            return newID;
        }
        #endregion
        
        /// <summary>
        /// Vytvoří novou pravdivostní hodnotu
        /// </summary>
        public TruthValue CreateNewTruthValue()
        {
            // The ID is computed from the current list, so the entry has to be added before the
            // next call. Otherwise two calls return the same ID.
            int nextID = GetNextID();
            TruthValue tvalue = null;
            switch (m_Typ)
            {
                case TypeTruthValueEnum.String:
                    tvalue = new TruthValueConcrete<string>();
                    break;
                case TypeTruthValueEnum.Integer:
                    tvalue = new TruthValueConcrete<int>();
                    break;
                case TypeTruthValueEnum.Double:
                    tvalue = new TruthValueConcrete<double>();
                    break;
            }
            // Any Typ outside the three cases leaves tvalue null, which this assert reports in
            // debug builds.
            Debug.Assert(tvalue != null, "Pravdivostní hodnota není vytvořena");
            
            tvalue.TruthValueOID = nextID;
            return tvalue;
        }

        /// <summary>
        /// Smaže pravdivostní hodnotu
        /// </summary>
        /// <param name="tvalue">Pravdivostní hodnota ke smazání</param>
        public void DeleteTruthValue(TruthValue tvalue)
        {
            if (tvalue == null) throw new ArgumentNullException("Není předán objekt pravdivostní hodnoty k smazání");
            // List.Remove removes only the first entry equal to tvalue. The remaining entries keep
            // their IDs.
            bool removeResult = m_TruthValues.Remove(tvalue);
            if (removeResult == false)
            {
                throw new Exception("Požadovaný objekt pravdivostní hodnoty nelze smazat, protože neexistuje v seznamu");
            }
        }

        /// <summary>
        /// ToString
        /// </summary>
        public override string ToString()
        {
            // Produces text such as "Grades (Double, 5)".
            return String.Format("{0} ({1}, {2})", Name, Typ.ToString(), ValuesCount);
        }

        void IXmlDeserializable.InitAfterDeserialize()
        {
            // Only the first entry's runtime class is inspected. An empty group falls back to
            // String.
            if (m_TruthValues.Count > 0)
            {
                TruthValue tempTV = m_TruthValues[0];
                if (tempTV is TruthValueConcrete<int>)
                {
                    Typ = TypeTruthValueEnum.Integer; 
                }
                else if (tempTV is TruthValueConcrete<double>)
                {
                    Typ = TypeTruthValueEnum.Double;
                }
                else
                {
                    Typ = TypeTruthValueEnum.String;  
                }
            }
            else
            {
                Typ = TypeTruthValueEnum.String;  
            }
        }

        /// <summary>
        /// Vyhledá hodnotu v seznamu podle ID
        /// </summary>
        /// <param name="oid">ID</param>
        /// <returns></returns>
        public string FindItemByID(int oid)
        {
            // Linear search in list order. If IDs repeat, the first match wins. A missing ID
            // returns an empty string rather than null.
            foreach (TruthValue item in m_TruthValues)
            {
                if (item.TruthValueOID == oid)
                    return item.Value.ToString();
            }
            return "";
        }

        /// <summary>
        /// Same search as FindItemByID, but it returns the raw value, or null when no entry has the
        /// ID.
        /// </summary>
        public object FindItemByIDObj(int oid)
        {
            foreach (TruthValue item in m_TruthValues)
            {
                if (item.TruthValueOID == oid)
                    return item.Value;
            }
            return null;
        }

        /// <summary>
        /// Returns the entry object itself, so changes to it affect the group. Returns null when
        /// the ID is absent.
        /// </summary>
        public TruthValue FindTruthValueByID(int oid)
        {
            foreach (TruthValue item in m_TruthValues)
            {
                if (item.TruthValueOID == oid)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Vrátí minimální pravdivostní hodnotu v skupině
        /// </summary>
        /// <returns></returns>
        public TruthValue GetMinTruthValue()
        {
            // Stays null for String groups and for empty groups, since neither branch assigns it
            // then.
            TruthValue tvResult = null;
            if (m_Typ == TypeTruthValueEnum.Double)
            {
                double minVal = double.MaxValue;
                // The typed foreach casts each element, so an entry of another class in a Double
                // group throws InvalidCastException.
                foreach (TruthValueConcrete<double> tv in m_TruthValues)
                {
                    // With <= a later entry that ties the current minimum replaces it, so among
                    // equal values the last one is returned.
                    if ((double)tv.Value <= minVal)
                    {
                        minVal = (double)tv.Value;
                        tvResult = tv;
                    }
                }
            }
            else if (m_Typ == TypeTruthValueEnum.Integer)
            {
                int minVal = int.MaxValue;
                foreach (TruthValueConcrete<int> tv in m_TruthValues)
                {
                    if ((int)tv.Value <= minVal)
                    {
                        minVal = (int)tv.Value;
                        tvResult = tv;
                    }
                }
            }
        return tvResult;
        }

        /// <summary>
        /// Vrátí maximální pravdivostní hodnotu v skupině
        /// </summary>
        /// <returns></returns>
        public TruthValue GetMaxTruthValue()
        {
            TruthValue tvResult = null;
            if (m_Typ == TypeTruthValueEnum.Double)
            {
                // Starts below every double so the first entry is always taken. With >= ties
                // resolve to the last equal entry.
                double maxVal = double.MinValue;
                foreach (TruthValueConcrete<double> tv in m_TruthValues)
                {
                    if ((double)tv.Value >= maxVal)
                    {
                        maxVal = (double)tv.Value;
                        tvResult = tv;
                    }
                }
            }
            else if (m_Typ == TypeTruthValueEnum.Integer)
            {
                // Starts at int.MinValue, so even an entry holding that value is selected.
                int maxVal = int.MinValue;
                foreach (TruthValueConcrete<int> tv in m_TruthValues)
                {
                    if ((int)tv.Value >= maxVal)
                    {
                        maxVal = (int)tv.Value;
                        tvResult = tv;
                    }
                }
            }
            return tvResult;
        }

        public void SortMinMax()
        {
            // Each branch sorts in ascending order with TVComparer, which chooses the comparison
            // from each entry's runtime class rather than from Typ.
            if (m_Typ == TypeTruthValueEnum.String)
                m_TruthValues.Sort( new TVComparer<TruthValue>());
            else if (m_Typ == TypeTruthValueEnum.Double)
                m_TruthValues.Sort(new TVComparer<TruthValue>());
            else
                m_TruthValues.Sort( new TVComparer<TruthValue>());

        }

        /// <summary>
        /// Serializace
        /// </summary>
        /// <param name="sender"></param>
        public void OnDeserialization(object sender)
        {
           
        }

        /// <summary>
        /// Vrátí DataTable se skupinou pravdivostních hodnot
        /// </summary>
        /// <returns></returns>
        public DataTable GetTableTruthValues()
        {
            // An empty group yields null rather than a table with no rows.
            if (m_TruthValues.Count == 0) return null;
            DataTable tvTable = new DataTable();
            tvTable.Columns.Add("ID", typeof(int));
            // The Value column type follows Typ, so each stored value has to fit that column when
            // the row is added.
            if (m_Typ == TypeTruthValueEnum.Integer)
            {
                tvTable.Columns.Add("Value", typeof(int));
            }
            else if (m_Typ == TypeTruthValueEnum.Double)
            {
                tvTable.Columns.Add("Value", typeof(double));
            }
            else if (m_Typ == TypeTruthValueEnum.String)
            {
                tvTable.Columns.Add("Value", typeof(string));
            }
            else
            {
                throw new ArgumentException("Neznámý typ pravdivostních hodnot: " + m_Typ.ToString());
            }
            // Rows follow the current list order, with the ID in the first column.
            foreach (TruthValue item in m_TruthValues)
            {
                tvTable.Rows.Add(item.TruthValueOID, item.Value);
            }
            return tvTable;
        }

        
        /// <summary>
        /// Vrátí XmlPresentaci pro .lanreria soubor
        /// </summary>
        /// <returns></returns>
        public StringBuilder GetXmlPresentation()
        {
            StringBuilder result = new StringBuilder();

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = Encoding.UTF8;
            // The writer fills the StringBuilder in memory. The using block closes it before the
            // result is returned.
            using (XmlWriter w = XmlWriter.Create(result, settings))
            {
                //<?xml version="1.0" encoding="UTF-8"?>
                w.WriteStartDocument();
                // <LANRERIA version="1.0">  
                w.WriteStartElement("LANRERIA");
                w.WriteAttributeString("version", "1.0");
                //  <TruthDegrees name="" count="2" ops="L">
                w.WriteStartElement("TruthDegrees");
                // Attribute order and names follow the .lanreria layout shown in the comments above.
                w.WriteAttributeString("name", Name ?? string.Empty);
                // XmlConvert writes numbers without culture formatting, so IDs and counts are
                // plain digits.
                w.WriteAttributeString("count", XmlConvert.ToString(ValuesCount));
                w.WriteAttributeString("ops", "L");
                //    <Comment/>               
                w.WriteElementString("Comment", Description ?? string.Empty);
                //    <Degrees>
                w.WriteStartElement("Degrees");
                // The Label text comes from Value.ToString(), so doubles follow the current
                // culture's number format.
                foreach (TruthValue item in m_TruthValues)
                {
                    //      <Degree id="1">
                    w.WriteStartElement("Degree");
                    w.WriteAttributeString("id", XmlConvert.ToString(item.TruthValueOID));
                    //        <Label>0.5</Label>
                    w.WriteElementString("Label", item.Value.ToString());
                    //      </Degree>
                    w.WriteEndElement();
                }
                //    </Degrees>              
                w.WriteEndElement();
                //    <Orders>
                w.WriteStartElement("Orders");
                TruthValue[] arrTV = m_TruthValues.ToArray();
                // Writes one Order per value that links it to its list neighbours by OID, with -1
                // at either end. Example: IDs 1, 2, 3 give (-1, 2), (1, 3), (2, -1). The chain
                // therefore mirrors the list order, which SortMinMax sets.
                for (int i = 0; i < arrTV.Length; i++)
                {
                    // <Order lessDegreeId="1" greaterDegreeId="2"/>
                    w.WriteStartElement("Order");
                    if (i == 0)
                    {
                        w.WriteAttributeString("lessDegreeId", XmlConvert.ToString(-1));
                    }
                    else
                    {
                        w.WriteAttributeString("lessDegreeId", XmlConvert.ToString(arrTV[i - 1].TruthValueOID));
                    }
                    if (i < arrTV.Length - 1)
                    {
                        w.WriteAttributeString("greaterDegreeId", XmlConvert.ToString(arrTV[i + 1].TruthValueOID));
                    }
                    else
                    {
                        w.WriteAttributeString("greaterDegreeId", XmlConvert.ToString(-1));
                    }
                    w.WriteEndElement();
                }
                //    </Orders>
                w.WriteEndElement();
                //    </TruthDegrees>
                w.WriteEndElement();
                //</LANRERIA>
                w.WriteEndElement();
                w.WriteEndDocument();
                // Flushes pending output into the StringBuilder before the writer is disposed.
                w.Flush();
            } // using
            return result;
        }

        /// <summary>
        /// Builds a separate group with new wrapper objects that carry the same Value and OID, so
        /// adding or removing entries in the copy leaves the original list untouched.
        /// </summary>
        public TruthValuesGroup Clone()
        {
            TruthValuesGroup retTVG = new TruthValuesGroup();
            retTVG.m_Description = this.m_Description;
            retTVG.m_Typ = this.m_Typ;
            retTVG.m_Name = this.m_Name;

            TruthValue tvClone = null;
            foreach (TruthValue item in this.m_TruthValues)
            {
                if (item is TruthValueConcrete<string>)
                {
                    tvClone = new TruthValueConcrete<string>();
                }
                else if (item is TruthValueConcrete<int>)
                {
                    tvClone = new TruthValueConcrete<int>();
                }
                else if (item is TruthValueConcrete<double>)
                {
                    tvClone = new TruthValueConcrete<double>();
                }
                // tvClone is declared outside the loop, so after the first match it stays non-null
                // for later items.
                if (tvClone != null)
                {
                    tvClone.Value = item.Value;
                    tvClone.TruthValueOID = item.TruthValueOID;
                    retTVG.TruthValues.Add(tvClone);
                }
            }
            return retTVG;
        }

        public int GetOrderByValue(object value)
        {
            // Returns the zero-based list position of the first entry whose ValueString equals
            // value, or -1 when there is none. After SortMinMax this position is the value's rank.
            return m_TruthValues.FindIndex((tv)=>tv.ValueString.Equals(value));
        }

    }


    #region Help classes

    /// <summary>
    /// Compares truth values by content. The branch is picked from the runtime class of x, and y is
    /// treated as the same class.
    /// </summary>
    class TVComparer<T> : IComparer<T>
    {
        public int Compare(T x, T y)
        {
            TruthValue tvX = x as TruthValue;
            TruthValue tvY = y as TruthValue;
            if (x.GetType() == typeof(TruthValueConcrete<string>))
            {
                // Strings compare without regard to letter case, using CaseInsensitiveComparer
                // with the current culture.
                return (new CaseInsensitiveComparer().Compare((string)tvX.Value, (string)tvY.Value));
            }
            else if (x.GetType() == typeof(TruthValueConcrete<int>))
            {
                // Explicit comparisons give -1, 1 or 0 without the overflow risk of subtracting
                // two ints.
                if ((int)tvX.Value < (int)tvY.Value) return -1;
                else if ((int)tvX.Value > (int)tvY.Value) return 1;
                else return 0;
            }
            else if (x.GetType() == typeof(TruthValueConcrete<double>))
            {
                if ((double)tvX.Value < (double)tvY.Value) return -1;
                else if ((double)tvX.Value > (double)tvY.Value) return 1;
                else return 0;
            }
            else
            {
                // Any class other than the three concrete kinds cannot be ordered and makes the
                // sort fail.
                throw new ArgumentException("Neznámý typ pravdivostní hodnoty: " + typeof(T).Name);
            }
        }
    }

    #endregion


}
