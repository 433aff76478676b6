/*
 * Maps raw input values onto attributes through a table of relations, where each relation joins
 * one scale value (a single value or an inclusive interval, generic over the stored type) to one
 * attribute and carries a truth value. Every relation is kept in three places: the scale's own
 * list, the value's relation list and the attribute's relation list, each holding both object
 * references and OIDs. The Add and Delete methods keep those three places in step, and
 * InitScaleRelations rebuilds the references from the OIDs after XML loading or cloning.
 * TransformValue<T> reduces an input to a logical type, compares it with every stored value and
 * returns the relations of each value that matches. OIDs are issued per list as the current
 * maximum plus one, so a created object should be added before the next one of its kind is
 * created.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using LANRERIA.TruthValues;
using LANRERIA.MVAController.Exceptions;

#endregion

namespace LANRERIA.MVAController.Scale
{
    /// <summary>
    /// Every concrete value type stored in ScaleValues must be listed here, or XML serialization
    /// fails for it.
    /// </summary>
    [XmlInclude(typeof(SingleScaleValue<DateTime>))]
    [XmlInclude(typeof(IntervalScaleValue<string>))]
    [XmlInclude(typeof(SingleScaleValue<short>))]
    [XmlInclude(typeof(IntervalScaleValue<short>))]
    [XmlInclude(typeof(SingleScaleValue<double>))]
    [XmlInclude(typeof(IntervalScaleValue<DateTime>))]
    [XmlInclude(typeof(SingleScaleValue<bool>))]
    [XmlInclude(typeof(SingleScaleValue<string>))]
    [XmlInclude(typeof(IntervalScaleValue<char>))]
    [XmlInclude(typeof(IntervalScaleValue<long>))]
    [XmlInclude(typeof(IntervalScaleValue<double>))]
    [XmlInclude(typeof(SingleScaleValue<char>))]
    [XmlInclude(typeof(SingleScaleValue<int>))]
    [XmlInclude(typeof(IntervalScaleValue<int>))]
    [XmlInclude(typeof(SingleScaleValue<long>))]
    [Serializable]
    public class Scale
    { 
        /// <summary>
        /// Shared truth value of 1.0 given to every relation made by AddScaleRelation, and returned
        /// by the base FindTruthValue for any id.
        /// </summary>
        protected TruthValue m_BivalentTruthValue;
        protected string m_Name;
        /// <summary>
        /// Holds one of the logical type names from the static constants below, such as "Integer"
        /// or "Double", not a CLR type name; TransformValue compares it against ConvertNetType of
        /// the input type.
        /// </summary>
        protected string m_ValueType;
        private List<ScaleValue> m_ScaleValues;
        private List<ScaleAtribute> m_ScaleAtributes;
        /// <summary>
        /// Master list of relations; each entry is also registered on its value and attribute, so
        /// removal must go through DeleteScaleRelation to keep all three lists consistent.
        /// </summary>
        private List<ScaleRelation> m_Relations;

        private string m_Description;
        public string Description
        {
            get
            {
                return m_Description;
            }
            set
            {
                m_Description = value;
            }
        }
        protected EnumDateTimeFormat m_DTFormat = EnumDateTimeFormat.None;
        /// <summary>
        /// Stays -1 until set by the four-argument constructor, the ScaleOID setter or the ID
        /// attribute during XML loading.
        /// </summary>
        protected Int32 m_ScaleOID = -1;
        protected EnumScaleType m_ScaleType = EnumScaleType.User;

        /// <summary>
        /// The parameterless constructor is the one XmlSerializer and Clone use; it creates the
        /// bivalent truth value (OID -1, value 1.0) and the three empty lists, so none of the
        /// collections is null after construction.
        /// </summary>
        public Scale()
        {
            this.m_BivalentTruthValue = new TruthValueConcrete<double>();
            this.m_BivalentTruthValue.TruthValueOID = -1;
            (this.m_BivalentTruthValue as TruthValueConcrete<double>).Value = 1.0;

            m_ScaleValues = new List<ScaleValue>();
            m_ScaleAtributes = new List<ScaleAtribute>();
            this.m_Relations = new List<ScaleRelation>();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the lists and the truth value exist
        /// before the name, type, OID and kind are set.
        /// </summary>
        public Scale(Int32 oid, string name, string typ, EnumScaleType scaleType)
            : this()
        {
            m_Name = name;
            m_ValueType = typ;
            m_ScaleOID = oid;
            m_ScaleType = scaleType;
        }

        [XmlAttribute(AttributeName = "DateTimeFormat")]
        public EnumDateTimeFormat DTFormat
        {
            get
            {
                return m_DTFormat;
            }
            set
            {
                m_DTFormat = value;
            }
        }

        [XmlAttribute(AttributeName = "Name")]
        public string Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }

        [XmlAttribute(AttributeName = "ValueType")]
        public string ValueType
        {
            get
            {
                return m_ValueType;
            }
            set
            {
                m_ValueType = value;
            }
        }

        [XmlAttribute(AttributeName = "ID")]
        public Int32 ScaleOID
        {
            get
            {
                return m_ScaleOID;
            }
            set
            {
                m_ScaleOID = value;
            }
        }

        /// <summary>
        /// Serialized as a child element; the XmlInclude list on the class is what lets the generic
        /// SingleScaleValue and IntervalScaleValue subtypes inside it be written and read back.
        /// </summary>
        public List<ScaleValue> ScaleValues
        {
            get
            {
                return m_ScaleValues;
            }
            set
            {
                m_ScaleValues = value;
            }
        }

        public List<ScaleAtribute> ScaleAtributes
        {
            get
            {
                return m_ScaleAtributes;
            }
            set
            {
                m_ScaleAtributes = value;
            }
        }

        /// <summary>
        /// Only a getter: XmlSerializer and Clone fill the list returned by the constructor rather
        /// than replacing it.
        /// </summary>
        public List<ScaleRelation> Relations
        {
            get
            {
                return m_Relations;
            }
        }

        [XmlAttribute(AttributeName = "ScaleType")]
        public EnumScaleType ScaleType
        {
            get
            {
                return m_ScaleType;
            }
            set
            {
                m_ScaleType = value;
            }
        }

        /// <summary>
        /// Inserts the new attribute just before oldAtribute, so with [A, B] and oldAtribute B the
        /// list becomes [A, new, B]; a null or absent oldAtribute appends instead. No duplicate
        /// check is made, and a null new attribute throws ArgumentNullException.
        /// </summary>
        public void AddScaleAtribute(ScaleAtribute oldAtribute, ScaleAtribute atribute)
        {
            if (atribute == null)
            {
                throw new ArgumentNullException("Nezadaný objekt atributu pro vložení do kolekce atributů");
            }
            if (oldAtribute == null)
            {
                m_ScaleAtributes.Add(atribute);
            }
            else
            {
                // IndexOf finds the first element equal to oldAtribute by the type's Equals, so
                // only the first of several equal entries is used as the anchor.
                Int32 indexOld = m_ScaleAtributes.IndexOf(oldAtribute);
                if (indexOld >= 0)
                {
                    m_ScaleAtributes.Insert(indexOld, atribute);
                }
                else
                {
                    m_ScaleAtributes.Add(atribute);
                }
            }
        }

        /// <summary>
        /// Same placement rule as AddScaleAtribute, applied to scale values: before oldValue if
        /// found, otherwise at the end; a null value throws.
        /// </summary>
        public void AddScaleValue(ScaleValue oldValue, ScaleValue value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("Nezadaná hodnota škály pro vložení do kolekce hodnot škály");
            }
            if (oldValue == null)
            {
                m_ScaleValues.Add(value);
            }
            else
            {
                Int32 indexOld = m_ScaleValues.IndexOf(oldValue);
                if (indexOld >= 0)
                {
                    m_ScaleValues.Insert(indexOld, value);
                }
                else
                {
                    m_ScaleValues.Add(value);
                }
            }
        }

        /// <summary>
        /// Ulozi danou relaci do kolekce relaci ve scale a informuje o ni atribut a hodnotu pro kterou platí
        /// </summary>
        /// <param name="value"></param>
        /// <param name="atribut"></param>
        /// <param name="truthValue"></param>
        protected ScaleRelation AddRelation(ScaleValue value, ScaleAtribute atribut, TruthValue truthValue)
        {
            // The OID is computed from the current relation list before sr is added, so it is one
            // above the largest existing RelationOID.
            ScaleRelation sr = CreateNewRelation();
            sr.TruthValue = truthValue;
            // Both the OIDs and the object references are set: the OIDs are what survive
            // serialization, and the references are what TransformValue and the Delete methods
            // navigate.
            sr.TruthValueOID = truthValue.TruthValueOID;
            sr.ScaleAtributeOID = atribut.ScaleAtributeOID;           
            sr.ScaleValueOID = value.ScaleValueOID;
            sr.ScaleValue = value;
            sr.ScaleAtribute = atribut;
            // The relation is registered at all three places in one step; DeleteScaleRelation
            // undoes the same three registrations.
            m_Relations.Add(sr);
            value.AddRelation(sr);
            atribut.AddRelation(sr);
            return sr;
        }

        /// <summary>
        /// Priradi relaci (typu Value x Atribut) ve scale
        /// </summary>
        /// <param name="value"></param>
        /// <param name="atribut"></param>
        public ScaleRelation AddScaleRelation(ScaleValue value, ScaleAtribute atribut)
        {
            // Always attaches the shared bivalent truth value, so every relation made here has the
            // value 1.0 and truth value OID -1.
            ScaleRelation sr = AddRelation(value, atribut, m_BivalentTruthValue);
            return sr;
        }

        /// <summary>
        /// Returns every relation of every stored value that matches hodnota, in the order of
        /// ScaleValues; an input matching no value gives an empty list. T decides the comparison
        /// path through ConvertNetType, while the runtime type of hodnota decides how EqualValues
        /// and ValueInsideInterval compare.
        /// </summary>
        public List<IScaleAtribute> TransformValue<T>(object hodnota)
        {
            #region kontrola spravneho typu hodnot
            // Rejects non-numeric inputs on numeric scales: for example T = string on an "Integer"
            // scale gives "String" != "Integer" and throws, while T = int on a "Double" scale
            // passes and is handled by the conversion branch further down. Scales of other logical
            // types get no check here.
            if (ConvertNetType(typeof(T).Name) != Scale.coDouble &&
                ConvertNetType(typeof(T).Name) != Scale.coLong &&
                (m_ValueType == Scale.coDouble ||
                m_ValueType == Scale.coLong))
            {
                if (ConvertNetType(typeof(T).Name) != this.ValueType)
                {
                    throw new ArgumentException("Nesprávný typ vstupní hodnoty pro transformaci pomocí škály");
                }
            }
            #endregion
            // ScaleRelation objects are added to this list of IScaleAtribute, so the result is the
            // matched relations themselves, not the attributes they point to.
            List<IScaleAtribute> relations = new List<IScaleAtribute>();
            Type typ = typeof(T);
            // A null input is replaced by a sentinel of its kind: empty string, long.MinValue for
            // all integer kinds, false, double.MinValue or DateTime.MinValue. The integer sentinel
            // is a boxed long even when T is int or short, so the later comparisons see a long.
            if (hodnota == null)
            {
                if (typ == typeof(string))
                {
                    hodnota = string.Empty;
                }
                else if (typ == typeof(int) || typ == typeof(long) || typ == typeof(short))
                {
                    hodnota = long.MinValue;
                }
                else if (typ == typeof(bool))
                {
                    hodnota = false;
                }
                else if (typ == typeof(double))
                {
                    hodnota = double.MinValue;
                }
                else if (typ == typeof(DateTime))
                {
                    hodnota = DateTime.MinValue;
                }
            }
            // Same logical type: values are read as SingleScaleValue<T> or IntervalScaleValue<T>;
            // values stored as another type of the same kind, such as int when T is long, are
            // compared through MatchValue.
            if (ConvertNetType(typeof(T).Name) == this.ValueType)
            {
                Boolean equal = false;
                //hleda v relacich
                foreach (ScaleValue val in this.m_ScaleValues)
                {
                    // Values of another stored type are compared through MatchValue; the
                    // results of all matching values are gathered, so overlapping intervals add
                    // the same attribute more than once.
                    if(val is SingleScaleValue<T>)
                    {
                        SingleScaleValue<T> ssv = val as SingleScaleValue<T>;
                        // EqualValues picks its comparison from the runtime type of hodnota, so a
                        // boxed int input is compared through Convert.ToInt64 on both sides.
                        equal = EqualValues(ssv.Value, hodnota);
                        if (equal)
                        {
                            foreach (ScaleRelation rel in ssv.ScaleRelations)
                            {
                               relations.Add(rel);
                            }
                        }
                    }
                    else if (val is IntervalScaleValue<T>)
                    {
                        IntervalScaleValue<T> isv = val as IntervalScaleValue<T>;
                        equal = ValueInsideInterval(isv.ValueFrom, isv.ValueTo, hodnota);
                        if (equal)
                        {
                            foreach (ScaleRelation rel in isv.ScaleRelations)
                            {
                                relations.Add(rel);
                            }
                        }
                    }
                    else if (MatchValue(val, hodnota))
                    {
                        foreach (ScaleRelation rel in val.ScaleRelations)
                        {
                            relations.Add(rel);
                        }
                    }
                }
            }
            else
            {
                // Reached when T's logical kind differs from the scale's ValueType. The two preset
                // objects are only placeholders; each is overwritten inside the loops before use.
                SingleScaleValue<double> numerical = new SingleScaleValue<double>();
                IntervalScaleValue<double> intervalNumerical = new IntervalScaleValue<double>();
                if (ConvertNetType(typeof(T).Name) == Scale.coLong && m_ValueType == Scale.coDouble)
                {
                    Boolean equal = false;
                    // An integer input on a "Double" scale is widened to double so that
                    // EqualValues and ValueInsideInterval take their double branch; DBNull is left
                    // as is so those methods return false for it.
                    object hodnotaDouble = (hodnota is DBNull) ? hodnota : Convert.ToDouble(hodnota);
                    //hleda v relacich
                    foreach (ScaleValue val in this.m_ScaleValues)
                    {
                        if (val is SingleScaleValue<double>)
                        {
                            numerical = val as SingleScaleValue<double>;
                            equal = EqualValues(numerical.Value, hodnotaDouble);
                            if (equal)
                            {
                                foreach (ScaleRelation rel in numerical.ScaleRelations)
                                {
                                    relations.Add(rel);
                                }
                            }
                        }
                        else//interval
                        {
                            // Every value that is not a SingleScaleValue<double> is treated here
                            // as an IntervalScaleValue<double>.
                            intervalNumerical = val as IntervalScaleValue<double>;
                            equal = ValueInsideInterval(intervalNumerical.ValueFrom, intervalNumerical.ValueTo, hodnotaDouble);
                            if (equal)
                            {
                                foreach (ScaleRelation rel in intervalNumerical.ScaleRelations)
                                {
                                    relations.Add(rel);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Covers the remaining mismatches, such as a double input on an "Integer"
                    // scale; stored values are read as long, or through MatchValue for other
                    // stored types.
                    SingleScaleValue<long> numInt = new SingleScaleValue<long>();
                    IntervalScaleValue<long> intervalNumInt = new IntervalScaleValue<long>();
                    Boolean equal = false;
                    //hleda v relacich
                    foreach (ScaleValue val in this.m_ScaleValues)
                    {
                        if (val is SingleScaleValue<long>)
                        {
                            numInt = val as SingleScaleValue<long>;
                            equal = EqualValues(numInt.Value, hodnota);
                            if (equal)
                            {
                                foreach (ScaleRelation rel in numInt.ScaleRelations)
                                {
                                    relations.Add(rel);
                                }
                            }
                        }
                        else if (val is IntervalScaleValue<long>)
                        {
                            intervalNumInt = val as IntervalScaleValue<long>;
                            equal = ValueInsideInterval(intervalNumInt.ValueFrom, intervalNumInt.ValueTo, hodnota);
                            if (equal)
                            {
                                foreach (ScaleRelation rel in intervalNumInt.ScaleRelations)
                                {
                                    relations.Add(rel);
                                }
                            }
                        }
                        else if (MatchValue(val, hodnota))
                        {
                            foreach (ScaleRelation rel in val.ScaleRelations)
                            {
                                relations.Add(rel);
                            }
                        }
                    }
                }
            }
            // Overlapping intervals or repeated values can put the same relation into the result
            // more than once.
            return relations;
        }

        /// <summary>
        /// Compares a value of any stored type whose kind matches the input's kind; others give false.
        /// </summary>
        private Boolean MatchValue(ScaleValue val, object hodnota)
        {
            // Reads the stored generic argument by reflection so that values stored as a different
            // CLR type of the same logical kind can still be compared.
            Type valType = val.GetType();
            Type[] args = valType.GetGenericArguments();
            // Kinds are compared through ConvertNetType: SingleScaleValue<int> holding 5 against a
            // boxed long 5 gives "Integer" on both sides, passes, and EqualValues then compares 5L
            // with 5L and returns true.
            if (args.Length != 1 || ConvertNetType(args[0].Name) != ConvertNetType(hodnota.GetType().Name))
            {
                return false;
            }
            // A single value is compared with EqualValues on its Value property; any other
            // one-argument type is read through ValueFrom and ValueTo as an interval.
            if (valType.GetGenericTypeDefinition() == typeof(SingleScaleValue<>))
            {
                return EqualValues(valType.GetProperty("Value").GetValue(val, null), hodnota);
            }
            return ValueInsideInterval(valType.GetProperty("ValueFrom").GetValue(val, null),
                valType.GetProperty("ValueTo").GetValue(val, null), hodnota);
        }

        /// <summary>
        /// Both bounds are inclusive for numbers and dates: with ValueFrom 10 and ValueTo 20,
        /// inputs 10 and 20 match and 21 does not. The branch is chosen by the runtime type of
        /// hodnota, and the bounds are converted to that type.
        /// </summary>
        private Boolean ValueInsideInterval(object valueFrom, object valueTo, object hodnota)
        {
            Type typ = hodnota.GetType();
            if (typ == typeof(string))
            {
                // For strings only ValueFrom is compared, by equality; ValueTo plays no part. The
                // bool branch below does the same with a cast.
                if (Convert.ToString(valueFrom) == Convert.ToString(hodnota))
                {
                    return true;
                }
            }
            else if (typ == typeof(int) || typ == typeof(long) || typ == typeof(short))
            {
                if ((Convert.ToInt64(valueFrom) <= Convert.ToInt64(hodnota)) &&
                    (Convert.ToInt64(hodnota) <= Convert.ToInt64(valueTo)))
                {
                    return true;
                }
            }
            else if (typ == typeof(bool))
            {
                if (((bool)valueFrom == (bool)hodnota))
                {
                    return true;
                }
            }
            else if (typ == typeof(double))
            {
                if ((Convert.ToDouble(valueFrom) <= Convert.ToDouble(hodnota)) &&
                    (Convert.ToDouble(hodnota) <= Convert.ToDouble(valueTo)))
                {
                    return true;
                }
            }
            else if (typ == typeof(DateTime))
            {
                if ((Convert.ToDateTime(valueFrom) <= Convert.ToDateTime(hodnota)) &&
                    (Convert.ToDateTime(hodnota) <= Convert.ToDateTime(valueTo)))
                {
                    return true;
                }
            }
            else if (typ == typeof(System.DBNull))
            {
                
            }
            else
            {
                // Any input type not listed above, other than DBNull, ends TransformValue with an
                // exception instead of a non-match.
                throw new Exception("Nepodporovaný typ pro srovnání " + typ.Name);
            }
            return false;
        }

        /// <summary>
        /// Equality counterpart of ValueInsideInterval: converts the stored value to the runtime
        /// type of hodnota and compares; DBNull never matches and unlisted types throw.
        /// </summary>
        private Boolean EqualValues(object value, object hodnota)
        {
            Type typ = hodnota.GetType();
            if (typ == typeof(string))
            {
                if (Convert.ToString(value) == Convert.ToString(hodnota))
                {
                    return true;
                }
            }
            else if (typ == typeof(int) || typ == typeof(long) || typ == typeof(short))
            {
                if (Convert.ToInt64(value) == Convert.ToInt64(hodnota))
                {
                    return true;
                }
            }
            else if (typ == typeof(bool))
            {
                if (Convert.ToBoolean(value) == Convert.ToBoolean(hodnota))
                {
                    return true;
                }
            }
            else if (typ == typeof(double))
            {
                if (Convert.ToDouble(value) == Convert.ToDouble(hodnota))
                {
                    return true;
                }
            }
            else if (typ == typeof(DateTime))
            {
                if (Convert.ToDateTime(value) == Convert.ToDateTime(hodnota))
                {
                    return true;
                }
            }
            else if (typ == typeof(System.DBNull))
            {
            }
            else
            {
                throw new Exception("Nepodporovaný typ pro srovnání " + typ.Name);
            }
            return false;
        }

        /// <summary>
        /// Detaches every relation of the attribute from the scale and from the values on their
        /// other ends, then removes the attribute itself; a null argument throws
        /// ArgumentNullException.
        /// </summary>
        public void DeleteScaleAtribute(ScaleAtribute deleteAtribute)
        {
            if (deleteAtribute == null)
            {
                throw new ArgumentNullException("Nezadaný atribut pro odstranení z kolekce atributů");
            }
            // ToArray takes a copy, so the loop walks a fixed set of relations while each one is
            // being detached from the attribute.
            foreach (ScaleRelation sr in deleteAtribute.ScaleRelations.ToArray())
            {
                DeleteScaleRelation(sr);
            }
            m_ScaleAtributes.Remove(deleteAtribute);
        }

        /// <summary>
        /// Same cascade as DeleteScaleAtribute, applied to a scale value and all its relations.
        /// </summary>
        public void DeleteScaleValue(ScaleValue deleteValue)
        {
            if (deleteValue == null)
            {
                throw new ArgumentNullException("Nezadaná hodnota škály pro odstranení z kolekce hodnot škály");
            }
            foreach (ScaleRelation sr in deleteValue.ScaleRelations.ToArray())
            {
                DeleteScaleRelation(sr);
            }
            m_ScaleValues.Remove(deleteValue);
        }

        /// <summary>
        /// Detaches the relation from both ends through its object references and then drops it
        /// from the scale's list; a relation whose ScaleValue or ScaleAtribute reference is null
        /// fails here, so references must have been set by AddRelation or InitScaleRelations.
        /// </summary>
        public void DeleteScaleRelation(ScaleRelation deleteRelace)
        {
            if (deleteRelace == null)
            {
                throw new ArgumentNullException("Nezadaná relace pro odstranení z kolekce relací");
            }
            ScaleValue scaleValue = deleteRelace.ScaleValue;
            ScaleAtribute scaleAtribut = deleteRelace.ScaleAtribute;
            scaleValue.DeleteRelation(deleteRelace);
            scaleAtribut.DeleteRelation(deleteRelace);
            m_Relations.Remove(deleteRelace);
            deleteRelace = null;
        }

        public override string ToString()
        {
            // Gives text such as "Age - Integer".
            return string.Format("{0} - {1}", m_Name, m_ValueType);
        }

        /// <summary>
        /// Returns one more than the largest OID in the chosen list, or 1 for an empty list. For
        /// attribute OIDs 3, 7 and 5 the result is 8. Because maxOid starts at 0, lists holding
        /// only negative OIDs also give 1, and ListEnum.TruthValue matches no case and always gives
        /// 1 here.
        /// </summary>
        protected virtual Int32 GetNewOID(ListEnum seznam)
        {
            Int32 maxOid = 0;
            switch (seznam)
            {
                case ListEnum.Attribute:
                    if (m_ScaleAtributes.Count == 0)
                    {
                        maxOid = 0;
                    }
                    else
                    {
                        foreach (ScaleAtribute scaleAtribut in m_ScaleAtributes)
                        {
                            if (maxOid <= scaleAtribut.ScaleAtributeOID)
                                maxOid = scaleAtribut.ScaleAtributeOID;
                        }
                    }
                    break;
                case ListEnum.Value:
                    if (m_ScaleValues.Count == 0)
                    {
                        maxOid = 0;
                    }
                    else
                    {
                        foreach (ScaleValue scaleValue in m_ScaleValues)
                        {
                            if (maxOid <= scaleValue.ScaleValueOID)
                                maxOid = scaleValue.ScaleValueOID;
                        }
                    }
                    break;
                case ListEnum.Relation:
                    if (m_Relations.Count == 0)
                    {
                        maxOid = 0;
                    }
                    else
                    {
                        foreach (ScaleRelation scaleRelation in m_Relations)
                        {
                            if (maxOid <= scaleRelation.RelationOID)
                                maxOid = scaleRelation.RelationOID;
                        }
                    }
                    break;
            }
            // The new OID is not reserved anywhere; two calls before the first object is added to
            // its list return the same number.
            maxOid = maxOid + 1;
            return maxOid;
        }

        /// <summary>
        /// The attribute is not added to the scale; the caller passes it to AddScaleAtribute, which
        /// must happen before the next attribute is created if OIDs are to stay distinct.
        /// </summary>
        public ScaleAtribute CreateNewScaleAtribute()
        {
            ScaleAtribute scaleAtribute = new ScaleAtribute();
            scaleAtribute.ScaleAtributeOID = GetNewOID(ListEnum.Attribute);
            return scaleAtribute;
        }

        /// <summary>
        /// Builds the value type from T directly, so any T is accepted here, whereas the string
        /// overload below accepts only a fixed set of type names.
        /// </summary>
        public ScaleValue CreateNewScaleValue<T>(Boolean interval)
        {
            if (interval)
            {
                IntervalScaleValue<T> val = new IntervalScaleValue<T>();
                val.ScaleValueOID = GetNewOID(ListEnum.Value);
                return val;
            }
            else
            {
                SingleScaleValue<T> val = new SingleScaleValue<T>();
                val.ScaleValueOID = GetNewOID(ListEnum.Value);
                return val;
            }
        }

        /// <summary>
        /// Maps a type name to a value object with a fresh OID, unattached to the scale. The short
        /// and int cases are keyed by CLR names ("Int16", "Int32"), the others by the logical names
        /// from the constants; any other name throws ArgumentException.
        /// </summary>
        public ScaleValue CreateNewScaleValue(Boolean interval, string typValue)
        {
            if (typValue == Scale.coString)
            {
                if (interval)
                {
                    IntervalScaleValue<string> val = new IntervalScaleValue<string>();
                    val.ScaleValueOID = GetNewOID(ListEnum.Value);
                    return val;
                }
                else
                {
                    SingleScaleValue<string> val = new SingleScaleValue<string>();
                    val.ScaleValueOID = GetNewOID(ListEnum.Value);
                    return val;
                }
            }
            else if (typValue == typeof(short).Name)
            {
                if (interval)
                {
                    IntervalScaleValue<short> val = new IntervalScaleValue<short>();
                    val.ScaleValueOID = GetNewOID(ListEnum.Value);
                    return val;
                }
                else
                {
                    SingleScaleValue<short> val = new SingleScaleValue<short>();
                    val.ScaleValueOID = GetNewOID(ListEnum.Value);
                    return val;
                }
            }
            else if (typValue == typeof(int).Name)
            {
                if (interval)
                {
                    IntervalScaleValue<int> val = new IntervalScaleValue<int>();
                    val.ScaleValueOID = GetNewOID(ListEnum.Value);
                    return val;
                }
                else
                {
                    SingleScaleValue<int> val = new SingleScaleValue<int>();
                    val.ScaleValueOID = GetNewOID(ListEnum.Value);
                    return val;
                }
            }
            else if (typValue == Scale.coLong)
            {
                if (interval)
                {
                    IntervalScaleValue<long> val = new IntervalScaleValue<long>();
                    val.ScaleValueOID = GetNewOID(ListEnum.Value);
                    return val;
                }
                else
                {
                    SingleScaleValue<long> val = new SingleScaleValue<long>();
                    val.ScaleValueOID = GetNewOID(ListEnum.Value);
                    return val;
                }
            }
            else if (typValue == Scale.coBoolean)
            {
                // The interval flag is ignored for Boolean: a single value is always returned.
                SingleScaleValue<bool> val = new SingleScaleValue<bool>();
                val.ScaleValueOID = GetNewOID(ListEnum.Value);
                return val;
            }
            else if (typValue == Scale.coDouble)
            {
                if (interval)
                {
                    IntervalScaleValue<double> val = new IntervalScaleValue<double>();
                    val.ScaleValueOID = GetNewOID(ListEnum.Value);
                    return val;
                }
                else
                {
                    SingleScaleValue<double> val = new SingleScaleValue<double>();
                    val.ScaleValueOID = GetNewOID(ListEnum.Value);
                    return val;
                }
            }
            else if (typValue == Scale.coDatum || typValue == Scale.coCas)
            {
                // "Date" and "Time" both produce DateTime values.
                if (interval)
                {
                    IntervalScaleValue<DateTime> val = new IntervalScaleValue<DateTime>();
                    val.ScaleValueOID = GetNewOID(ListEnum.Value);
                    return val;
                }
                else
                {
                    SingleScaleValue<DateTime> val = new SingleScaleValue<DateTime>();
                    val.ScaleValueOID = GetNewOID(ListEnum.Value);
                    return val;
                }
            }
            else
            {
                throw new ArgumentException(string.Format("Typ {0} není podporován" ,typValue));
            }
        }

        /// <summary>
        /// The relation gets the next relation OID but is not registered; AddRelation is the path
        /// that fills it in and registers it.
        /// </summary>
        public ScaleRelation CreateNewRelation()
        {
            ScaleRelation relace = new ScaleRelation();
            relace.RelationOID = GetNewOID(ListEnum.Relation);
            return relace;
        }
        #region Static metody
        /// <summary>
        /// Selects which list GetNewOID scans; the base GetNewOID has no case for TruthValue.
        /// </summary>
        public enum ListEnum
        {
            Attribute,
            Value,
            Relation,
            TruthValue
        }

        /// <summary>
        /// Logical type names stored in ValueType and returned by ConvertNetType; note that
        /// "Integer" covers all CLR integer kinds and both "Date" and "Time" map to DateTime
        /// values.
        /// </summary>
        public static String coString = "String";
        public static String coBoolean = "Boolean";
        public static String coLong = "Integer";
        public static String coDouble = "Double";
        public static String coDatum = "Date";
        public static String coCas = "Time";

        /// <summary>
        /// Returns a new list on each call, in a fixed order of the six logical names.
        /// </summary>
        public static List<string> GetSupportedValueTypes()
        {
            List<string> typStrings = new List<string>();
            typStrings.Add(Scale.coString);
            typStrings.Add(Scale.coBoolean);
            typStrings.Add(Scale.coLong);
            typStrings.Add(Scale.coDouble);
            typStrings.Add(Scale.coDatum);
            typStrings.Add(Scale.coCas);
            return typStrings;
        }

        /// <summary>
        /// Rebuilds object references from the stored OIDs, as needed after XML loading or after
        /// Clone has copied the three lists separately. Each relation is added to its value and
        /// attribute only if no relation with the same RelationOID is already there, so calling
        /// this more than once does not duplicate entries.
        /// </summary>
        public void InitScaleRelations()
        {
            ScaleAtribute scaleAtribute = null;
            ScaleValue scaleValue = null;
            TruthValue tValue = null;
            foreach (ScaleRelation scr in this.m_Relations)
            {
                scaleAtribute = this.FindAtribute(scr.ScaleAtributeOID);
                scaleValue = this.FindValue(scr.ScaleValueOID);
                // The truth value lookup is not checked for null; only a missing attribute or
                // value stops the method.
                tValue = this.FindTruthValue(scr.TruthValueOID);
                if (scaleAtribute != null  && scaleValue != null)
                {
                    scr.ScaleValue = scaleValue;
                    scr.ScaleAtribute = scaleAtribute;
                    scr.TruthValue = tValue;
                    // Matching is by RelationOID, so two distinct relations sharing an OID would
                    // be registered only once on that value.
                    if (scaleValue.ScaleRelations.Exists(sr => sr.RelationOID == scr.RelationOID) == false)
                    {
                        scaleValue.AddRelation(scr);
                    }
                    if (scaleAtribute.ScaleRelations.Exists(sr => sr.RelationOID == scr.RelationOID) == false)
                    {
                        scaleAtribute.AddRelation(scr);
                    }
                }
                else
                {
                    // Raised on the first relation whose attribute or value OID has no match;
                    // relations before it have already been rewired.
                    throw new NotFoundObjectInRelationException("Nenalezen atribut, hodnota nebo pravdivostní hodnota tvořící relaci");
                }
            }
        }

        /// <summary>
        /// The base version ignores id and always returns the shared bivalent value, so every
        /// relation in a plain Scale resolves to 1.0.
        /// </summary>
        public virtual TruthValue FindTruthValue(int id)
        {
            return this.m_BivalentTruthValue;
        }

        /// <summary>
        /// Linear search returning the first attribute with the OID, or null when none has it;
        /// FindValue below works the same way for values.
        /// </summary>
        private ScaleAtribute FindAtribute(Int32 idAtribute)
        {
            foreach (ScaleAtribute atribute in m_ScaleAtributes)
            {
                if (atribute.ScaleAtributeOID == idAtribute)
                {
                    return atribute;
                }
            }
            return null;
        }

        private ScaleValue FindValue(Int32 idValue)
        {
            foreach (ScaleValue value in m_ScaleValues)
            {
                if (value.ScaleValueOID == idValue)
                {
                    return value;
                }
            }
            return null;
        }

        /// <summary>
        /// Maps a CLR Type.Name to a logical type name: "Int16", "Int32" and "Int64" all give
        /// "Integer", "DateTime" gives "Date", and any other name gives an empty string.
        /// </summary>
        public static String ConvertNetType(string typN)
        {
            if (typN == typeof(string).Name)
            {
                return coString;
            }
            else if (typN == typeof(int).Name || typN == typeof(long).Name || typN == typeof(short).Name)
            {
                return coLong;
            }
            else if (typN == typeof(double).Name)
            {
                return coDouble;
            }
            else if (typN == typeof(bool).Name)
            {
                return coBoolean;
            }
            else if (typN == typeof(DateTime).Name)
            {
                return coDatum;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Parses the scale kind from its enum name; an empty or unknown name gives User, so only
        /// "Nominal" yields anything else.
        /// </summary>
        public static EnumScaleType ConvertScaleType(string typ)
        {
            if (typ.Length > 0)
            {
                if (typ == EnumScaleType.User.ToString())
                {
                    return EnumScaleType.User;
                }
                else if (typ == EnumScaleType.Nominal.ToString())
                {
                    return EnumScaleType.Nominal;
                }
                else
                {
                    return EnumScaleType.User;
                }
            }
            else
            {
                return EnumScaleType.User;
            }
        }

        #endregion

        public void TransformValue()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Copies the scalar fields, clones each attribute, value and relation, and then calls
        /// InitScaleRelations so the cloned relations point at the cloned attributes and values
        /// (found by OID) rather than at the originals. The result is always a plain Scale, even
        /// when called on a subclass that does not override it.
        /// </summary>
        public virtual Scale Clone()
        {
            Scale clone = new Scale();
            clone.m_Name = m_Name;
            clone.m_DTFormat = m_DTFormat;
            clone.m_Description = Description;
            clone.m_ScaleOID = ScaleOID;
            clone.ScaleType = ScaleType;
            clone.ValueType = ValueType;
            foreach (ScaleAtribute sa in this.ScaleAtributes)
            {
                clone.ScaleAtributes.Add(sa.Clone());
            }
            foreach (ScaleValue sv in this.ScaleValues)
            {
                clone.ScaleValues.Add(sv.Clone());
            }
            foreach (ScaleRelation r in this.Relations)
            {
                ScaleRelation relation = r.Clone();
                clone.Relations.Add(relation);
            }
            // Must come after all three lists are filled, since relations are resolved by OID
            // against the clone's own attributes and values; it also attaches the clone's own
            // bivalent truth value.
            clone.InitScaleRelations();
            return clone;
        }

        /// <summary>
        /// Builds a FuzzyScale with the same header fields and the given truth value as its only
        /// entry, then recreates each existing relation with that truth value. A null truth value
        /// throws ArgumentNullException before anything is changed.
        /// </summary>
        public static Scale ConvertScaleToFuzzy(Scale sca, TruthValue value)
        {
            if(value == null)
            {
                throw new ArgumentNullException("Not assigned truth value \"1\" for convering bivalent to fuzzy scale");
            }
            FuzzyScale fuzzy = new FuzzyScale();
            fuzzy.Description = sca.Description;
            fuzzy.DTFormat = sca.DTFormat;
            fuzzy.Name = sca.Name;
            fuzzy.ScaleOID = sca.ScaleOID;
            fuzzy.ScaleType = sca.ScaleType;
            fuzzy.ValueType = sca.ValueType;
            fuzzy.TruthValues.Add(value);
            // The attribute and value lists are assigned, not copied, so the fuzzy scale and sca
            // share the same list objects and elements; clearing relation lists below also clears
            // them on the attributes and values of sca.
            fuzzy.ScaleAtributes = sca.ScaleAtributes;
            //pak je treba vycistit vsechny relace mezi atributama a hodnotama pokud existuji
            foreach(ScaleAtribute scaa in fuzzy.ScaleAtributes)
            {
                scaa.ScaleRelations.Clear();
            }
            fuzzy.ScaleValues = sca.ScaleValues;
            foreach (ScaleValue scvv in fuzzy.ScaleValues)
            {
                scvv.ScaleRelations.Clear();
            }
            // Iterates the relations of sca, which still hold their value and attribute
            // references, and re-links each pair in the fuzzy scale through its three-argument
            // AddScaleRelation.
            foreach (ScaleRelation sr in sca.Relations)
            {
                fuzzy.AddScaleRelation(sr.ScaleValue, sr.ScaleAtribute, value);
            }
            return fuzzy;
        }
    }
}
