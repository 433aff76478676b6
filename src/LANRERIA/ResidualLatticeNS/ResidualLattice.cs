/*
 * Holds a residual lattice as a list of truth degrees identified by integer IDs, with order pairs,
 * multiplication and residuum tables stored as ID triples, and stressers stored as from→to ID
 * mappings. GenerateOperations fills both tables for the Łukasiewicz or Gödel type by giving the
 * degrees, in list order, evenly spaced real values in [0,1] and looking results back up by value;
 * the User type leaves the tables to the caller. The order pairs drive FullOrder, SortTruthValues,
 * GetMinTruthValue and GetMaxTruthValue, and both default stressers and CheckStresserMappings rely
 * on those. GetXmlPresentation writes everything under LANRERIA/TruthDegrees and CreateFromXML
 * reads that layout back, sorting the degrees before it builds stressers. RemoveTruthValue strips
 * each relation that mentions a degree's ID before it drops the degree itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Xml;
using System.Windows.Forms;

using LANRERIA.CommonClasses;
using LANRERIA.TruthValues;
using LANRERIA.ResidualLatticeNS.Operations;

namespace LANRERIA.ResidualLatticeNS
{
    /// <summary>
    /// Trida prestavlujici zbytkovou svaz v programu
    /// </summary>
    public class ResidualLattice : IUserXMLPresentation
    {
        /// <summary>
        /// Pravdivostni hodnoty v zbytkovem svaze
        /// </summary>
        private TruthValuesGroup m_AssignedTruthValues;
        /// <summary>
        /// Komentar zbytkoveho svazu
        /// </summary>
        private string m_Comment;
        /// <summary>
        /// Seznam pravdivostniznach reprezentujicich vysledky prunikouvych operaci pro pary
        /// </summary>
        private List<Multipl> m_Multiplications;
        /// <summary>
        /// Seznam pravdivostnich reprezentujicich vysledky implikacnich operaci pro pary pravdivostnich
        /// hodnot
        /// </summary>
        private List<Res> m_Ress;
        /// <summary>
        /// Definovane stresery
        /// </summary>
        private List<Stresser> m_Stressers;
        /// <summary>
        /// Jmeno zbytkoveho ovazu
        /// </summary>
        private string m_Name;
        /// <summary>
        /// Hodnota pravdivosti
        /// </summary>
        private struct MapRow
        {
            /// <summary>
            /// TruthValueOID of the degree at this position in the mapping table built by
            /// GenerujTVOperations.
            /// </summary>
            public int IDValue;
            /// <summary>
            /// Real value given to the degree by its position: 0.0 for the first, 1.0 for the last,
            /// and evenly spaced between them.
            /// </summary>
            public double FValue;
        }
        /// <summary>
        /// Stanovuje druh operaci u tohoto svazu
        /// </summary>
        private ResidualOperationTypeEnum m_OperationType = ResidualOperationTypeEnum.Łukasiewicz;
        /// <summary>
        /// Vrati nebo nastavi pravdivostni hodnoty
        /// </summary>
        public LANRERIA.TruthValues.TruthValuesGroup AssignedTruthValues
        {
            get { return m_AssignedTruthValues; }
            set { m_AssignedTruthValues = value; }
        }
        /// <summary>
        /// Komentar u tohoto svazu
        /// </summary>
        public string Comment
        {
            get
            {
                return m_Comment;
            }
            set
            {
                m_Comment = value;
            }
        }
        /// <summary>
        /// Chooses how GenerateOperations fills the tables: User skips generation, Łukasiewicz uses
        /// the Łukasiewicz formulas, and any other value takes the Gödel branch of GetResultID.
        /// </summary>
        public ResidualOperationTypeEnum OperationType
        {
            get
            {
                return m_OperationType;
            }
            set
            {
                m_OperationType = value;
            }
        }
        
        /// <summary>
        /// Nastavni nebo ziskani seznamu pro nasobeni pravdivostnich hodnot v tomto svazu
        /// </summary>
        public List<Multipl> Multiplications
        {
            get { return m_Multiplications; }
            set { m_Multiplications = value; }
        }
        
        /// <summary>
        /// Nastavi nebo ziska seznam pro implikace v tomto svazu
        /// </summary>
        public List<Res> Ress
        {
            get { return m_Ress; }
            set { m_Ress = value; }
        }
        /// <summary>
        /// Nastavi nebo ziska stressery z tohoto zbytkoveho svazu
        /// </summary>
        public List<Stresser> Stressers
        {
            get { return m_Stressers; }
            set { m_Stressers = value; }
        }
            /// <summary>
            /// Vrati uspořádání; vraci null
            /// </summary>
            /// <returns></returns>
            public List<Order> GetOrder()
            {
                // The stored order pairs are not returned here; they are read through the Orders
                // property.
                List<Order> res = null;
                return res;
            }
        /// <summary>
        /// Konstruktor objektu zbytkoveho svazu
        /// </summary>
        public ResidualLattice()
        {

            // Every list starts empty, while the truth value group and the name stay null, so
            // AssignedTruthValues must be set before GenerateOperations, which reads ValuesCount
            // without a null check.
            m_Multiplications = new List<Multipl>();
            m_Ress = new List<Res>();
            m_Stressers = new List<Stresser>();
            m_Orders = new List<Order>();
        }
        /// <summary>
        /// Vytvori novy zbytkovy ovaz se stejne stejnyma hodnotama staého jako je tento
        /// </summary>
        /// <returns>Vyysledny duplikat</returns>
        public ResidualLattice Clone()
        {
            // Copies the operation type, the comment and a clone of the truth value group, then
            // rebuilds each table entry as a new object so edits to the copy do not reach this
            // lattice's entries; m_Name is not assigned here, so the copy's ToString gives
            // "Residual lattice" until Name is set.
            ResidualLattice result = new ResidualLattice();

            // nastavime druh ops
            result.m_OperationType = this.m_OperationType;

            // Pridana komentar
            result.m_Comment = this.m_Comment;
            
            // Prepisou se hodnoty pravdivosti
            result.m_AssignedTruthValues = (this.m_AssignedTruthValues == null) ? null : this.m_AssignedTruthValues.Clone();
            
            // Prevezmou se operace
            Multipl _tempMult = null;
            // Each Multipl is copied field by field into a fresh object rather than added by
            // reference.
            foreach (Multipl m in this.m_Multiplications)
            {
                _tempMult = new Multipl();
                _tempMult.FirstDegreeId = m.FirstDegreeId;
                _tempMult.SecondDegreeId = m.SecondDegreeId;
                _tempMult.ResultDegreeId = m.ResultDegreeId;
                result.m_Multiplications.Add(_tempMult);
            }

            Res _tempRes = null;
            foreach (Res m in this.m_Ress)
            {
                _tempRes = new Res();
                _tempRes.FirstDegreeId = m.FirstDegreeId;
                _tempRes.SecondDegreeId = m.SecondDegreeId;
                _tempRes.ResultDegreeId = m.ResultDegreeId;
                result.m_Ress.Add(_tempRes);
            }

            Order _tempOrder = null;
            // Orders are copied the same way, as new Order objects holding the same pair of IDs.
            foreach (Order o in this.Orders)
            {
                _tempOrder = new Order();
                _tempOrder.LessDegreeID = o.LessDegreeID;
                _tempOrder.GreaterDegreeID = o.GreaterDegreeID;
                result.Orders.Add(_tempOrder);
            }

            Stresser _tempStress = null;

            if (this.Stressers.Count > 0)
            {
                // Stressers are duplicated through Stresser.Clone, so their mappings are whatever
                // that method copies.
                foreach (Stresser strs in this.Stressers)
                {
                    _tempStress = strs.Clone();
                    result.Stressers.Add(_tempStress);
                }
            }

            
            return result;
        }
        /// <summary>
        /// Nastavi pripadne ziska nazev tohoto svazu
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        /// <summary>
        /// Prevede na retezec. Vrati jmeno svazu nebo pokud jmeno neni "Residual lattice"
        /// </summary>
        /// <returns>Retezec svazu</returns>
        public override string ToString()
        {
            // Only a null name falls back to the default text; an empty name is returned as it is.
            return this.m_Name ?? "Residual lattice";
        }
        /// <summary>
        /// Vygeneruje mnoziny multipl a res pro tento zbytkovy svaz
        /// </summary>
        public void GenerateOperations()
        {
            if (this.OperationType == ResidualOperationTypeEnum.User) return;// U uzivatelskych se definuji elementy bez pouziti algoritmu
            // Generovani se provede tehdy pokud jsou vygenerovany sve pravdivostni hodnoty
            if (this.m_AssignedTruthValues.ValuesCount == 0) return;
            // Requires at least one degree. With exactly one degree the step is a division by
            // zero, but the single row first gets 0.0 and is then overwritten with 1.0 as both
            // minimum and maximum, so the tables hold one entry each.
            GenerujTVOperations();
        }
        /// <summary>
        /// Vymaze podle potreby vysledky nasobeni a implikace
        /// </summary>
        public void ClearOperationsUserT()
        {
            // For the User type both tables are emptied so the user can enter them again; for
            // generated types this does nothing, since GenerateOperations rebuilds them anyway.
            if (this.OperationType != ResidualOperationTypeEnum.User) return;// U uzivatelskych se definuji elementy bez pouziti algoritmu
            this.Multiplications.Clear();
            this.Ress.Clear();
        }
        /// <summary>
        /// Generuje operace pravdivostnich hodnot do prunikoveho a implikacniho 
        /// operatoru pomoci jednoduche deklarace algoritmu
        /// </summary>
        private void GenerujTVOperations()
        {
            // Degrees are mapped in their current list order, so the first entry is treated as the
            // bottom and the last as the top; the list should be in ascending order (see
            // SortTruthValues) for the generated tables to make sense.
            int _tvCnt = this.m_AssignedTruthValues.ValuesCount;
            MapRow[] _rows = new MapRow[_tvCnt];

            int _idx = 0;

            // Doplneni mapovaci tabulky
            foreach (TruthValue _tv in this.m_AssignedTruthValues.TruthValues)
                _rows[_idx++].IDValue = _tv.TruthValueOID;

            // Spacing between neighbouring degrees. Example with 3 degrees: step 0.5, giving
            // values 0.0, 0.5 and 1.0 for positions 0, 1 and 2.
            double _step = 1.0 / (double)(_tvCnt - 1);

            // Hodnota nula - minimalni hodnota
            _rows[0].FValue = 0.0;
            // Hodnota 1 - maximalni hodnota
            _rows[_tvCnt - 1].FValue = 1.0;

            // vygeneruje se rastuci aritmeticka posloupnost hodnot
            for (int i = 1; i < _tvCnt - 1; i++)
                _rows[i].FValue = (double)i*_step;
            // Podle poctu musimo provest vypocty u prunikovych a implikacnich relaci
            // _tvCnt^2 ze vsech moznych kombinaci
            // Tento algoritmus se pouzije jak u Lukasiewiczova residua, tak i u Godel stresseru,
            Res _resObj = null;
            Multipl _multObj = null;
            int _resId = -1, _multId = -1;
            // Both tables are cleared first so that regenerating does not append a second copy of
            // every pair.
            m_Ress.Clear();
            m_Multiplications.Clear();
            // Computed once, outside the double loop; any non-Łukasiewicz type that reaches this
            // point is handled by the Gödel branch.
            bool lukasiewicz = this.OperationType == ResidualOperationTypeEnum.Łukasiewicz;

            // Every ordered pair (i, j) gets one Res and one Multipl entry, ordered by first
            // degree and then by second. Example: 3 degrees give 9 entries in each table.
            for (int i = 0; i < _tvCnt; i++)
                for (int j = 0; j < _tvCnt; j++)
                {
                    _resObj = new LANRERIA.ResidualLatticeNS.Operations.Res();
                    // Nastavi se pravdivostni hodnota
                    _resObj.FirstDegreeId = _rows[i].IDValue;
                    _resObj.SecondDegreeId = _rows[j].IDValue;

                    _multObj = new LANRERIA.ResidualLatticeNS.Operations.Multipl();
                    // Nastavi se pravdivostni hodnota
                    _multObj.FirstDegreeId = _rows[i].IDValue;
                    _multObj.SecondDegreeId = _rows[j].IDValue;
                    // Naleznou se hodnoty pro 
                    
                    GetResultID(lukasiewicz, _rows, i, j, out _resId, out _multId);
                    // Ulozeni vysledku implikace i konjunkce

                    _resObj.ResultDegreeId = _resId;
                    // The result IDs come from GetResultID; each stays -1 if no degree has a
                    // matching value.
                    _multObj.ResultDegreeId = _multId;

                    // pridani do answeru
                    m_Ress.Add(_resObj);
                    // The Res and Multipl entries are appended together, so both tables keep the
                    // same pair order.
                    m_Multiplications.Add(_multObj);
                }
        }
        /// <summary>
        /// Generuje ID dvou pravdivostnich hodnot jako vysledek bud implikacni nebo 
        /// prunikoveho operatoru
        /// </summary>
        /// <param name="lukasiewitz">Priznak jestli se ma generovat podle Lucasiewicze nebo Godela</param>
        /// <param name="map">Mapovaci tabulka</param>
        /// <param name="firstIx">prvni index</param>
        /// <param name="secondIx">druhy index</param>
        /// <param name="idImpl">vysledek implikace</param>
        /// <param name="idKonj">vysledkyu nasobeni</param>
        private void GetResultID(bool lukasiewitz, 
                            MapRow[] map, 
                            int firstIx, 
                            int secondIx,
                            out int idImpl,
                            out int idKonj)
        {
            // Works on the real values of the two positions and turns each result back into a
            // degree ID; both outputs start at -1 and keep it if nothing matches.
            double _fValue1 = map[firstIx].FValue,
                _fValue2 = map[secondIx].FValue;

            idImpl = -1;
            idKonj = -1;

            // Łukasiewicz: _allowedImpl holds the multiplication value max(0, a + b − 1), and its
            // match goes to idKonj; _allowedConj holds the residuum min(1, 1 − a + b), and its
            // match goes to idImpl. Values are compared after rounding to 6 decimals because i *
            // step and a + b − 1 can differ by floating point error. Example with 0, 0.5, 1: a =
            // 1, b = 0.5 gives product 0.5 and residuum 0.5, both the middle degree; a = b = 0.5
            // gives product 0 (the bottom) and residuum 1 (the top).
            if (lukasiewitz)
            {
                // Lukasiewicz residua
                double _allowedImpl = Math.Max(0.0, _fValue1 + _fValue2 - 1.0);
                foreach (MapRow row in map)
                    if (Math.Round(row.FValue, 6) == Math.Round(_allowedImpl, 6))
                    {
                        idKonj = row.IDValue;
                        break;
                    }

                // nalezena nejakeho maximalni hodnota v mohnine rozumneho pro implikace
                double _allowedConj =  Math.Min(1, 1 + _fValue2 - _fValue1);
                foreach (MapRow row in map)
                    if (Math.Round(row.FValue, 6) == Math.Round(_allowedConj, 6))
                    {
                        idImpl = row.IDValue;
                        break;
                    }
            }
            else
            {
                // Godel residua
                // Nejnizsi z obou pro nasobeni
                if (Math.Min(_fValue1, _fValue2) == _fValue1)
                    idKonj = map[firstIx].IDValue;
                else
                    idKonj = map[secondIx].IDValue;

                // Nalezeni maximalni hodnoty pro implikace
                if (_fValue1 <= _fValue2)
                    idImpl = map[map.Length -1].IDValue;
                else
                    idImpl = map[secondIx].IDValue;
            }
        }
        /// <summary>
        /// Odstrani relace z aktualniho zbytkoveho svazu pri odstraneni praxdivostni hodnoty
        /// </summary>
        /// <param name="truthValue"></param>
        public void RemoveTruthValue(TruthValue truthValue)
        {
            if (truthValue == null) throw new ArgumentNullException("Není předána pravdivostní hodnota pro odstranění");
            // The match is done on the degree's ID, not on its position in the list.
            int _idx = truthValue.TruthValueOID;
            if (this.m_Ress != null && this.m_Ress.Count > 0)
            {
                // Matches are collected first and removed afterwards, because removing from a List
                // while enumerating it with foreach throws InvalidOperationException.
                List<Res> _toRemove = new List<Res>();

                // Nejprve se hledaaji odpovidajici relace implikac
                foreach (Res _res in this.m_Ress)
                    if (_res.FirstDegreeId == _idx || _res.SecondDegreeId == _idx || _res.ResultDegreeId == _idx)
                        _toRemove.Add(_res);

                // Nyni se mohou odstranit
                foreach (Res _res in _toRemove)
                    this.m_Ress.Remove(_res);
            }
            // Same two-pass removal for multiplication entries whose first, second or result ID is
            // the removed degree.
            if (this.m_Multiplications != null && this.m_Multiplications.Count > 0)
            {
                List<Multipl> _toRemove = new List<Multipl>();

                // Nejprve se hledaaji odpovidajici relace nasobeni
                foreach (Multipl _res in this.m_Multiplications)
                    if (_res.FirstDegreeId == _idx || _res.SecondDegreeId == _idx || _res.ResultDegreeId == _idx)
                        _toRemove.Add(_res);

                // Nyni se mohou odstranit
                foreach (Multipl _res in _toRemove)
                    this.m_Multiplications.Remove(_res);
            }
            // Odstraneni ze stresseru
            if (this.m_Stressers != null && this.m_Stressers.Count > 0)
            {
                // Within each stresser, every mapping from or to the removed ID is dropped; the
                // stresser itself is kept even if no mappings remain.
                List<Maping> _toRemove = null;
                foreach (Stresser _stress in this.m_Stressers)
                {
                    _toRemove = new List<Maping>();
                    // ndafe se odstrani
                    foreach (Maping _maping in _stress.Mappings)
                        if (_maping.FromDegreeId == _idx || _maping.ToDegreeId == _idx)
                            _toRemove.Add(_maping);
                    // Nyni se mohou odstranit
                    foreach (Maping _maping in _toRemove)
                        _stress.Mappings.Remove(_maping);
                }

            }
            // Order pairs touching the ID are dropped. Example: a chain 5<2<9 loses both pairs
            // when 2 is removed, leaving 5 and 9 unlinked until CreateOrderForTV rebuilds the
            // chain.
            if (this.m_Orders != null && this.m_Orders.Count > 0)
            {
                List<Order> _toRemove = new List<Order>();
                foreach(Order _order in this.m_Orders)
                    if (_order.GreaterDegreeID == _idx || _order.LessDegreeID == _idx)
                        _toRemove.Add(_order);

                foreach (Order _order in _toRemove)
                    this.m_Orders.Remove(_order);
            }

            // nyni se odstrani definovana pravdivostni hodnota
            m_AssignedTruthValues.TruthValues.Remove(truthValue);
        }

        /// <summary>
        /// Seznam ulozenych hodnot. Object je typu Order
        /// </summary>
        public List<Order> Orders
        {
            // Each Order pairs a lower degree ID with the degree ID directly above it. FullOrder,
            // SortTruthValues and the min/max lookups all read this list.
            get { return m_Orders; }
            set { m_Orders = value; }
        }
        /// <summary>
        /// Created in the constructor; CreateOrderForTV, CreateFromXML and RemoveTruthValue are
        /// what fill and trim it.
        /// </summary>
        private List<Order> m_Orders;
        /// <summary>
        /// Vrati XML reprezentaci toho, co se ma v rozbalenem stromu operaci nastavit
        /// </summary>
        /// <returns>XML text</returns>
        public StringBuilder GetXmlPresentation()
        {
            // Builds the same layout that CreateFromXML reads: a LANRERIA root holding one
            // TruthDegrees element with Comment, TypeValues, Degrees, Orders, Mults, Ress and then
            // the Stresser elements.
            StringBuilder res = new StringBuilder();
            XmlWriterSettings _settings = new XmlWriterSettings();
            _settings.Indent = true;
            _settings.Encoding = Encoding.UTF8;
            // With the declaration omitted, the writer emits none at WriteStartDocument; the raw
            // string written next supplies the only declaration.
            _settings.OmitXmlDeclaration = true;
            using (XmlWriter _xmlWriter = XmlWriter.Create(res, _settings))
            {
                // hasTruths guards the writes below that read m_AssignedTruthValues, so a null
                // group writes no degrees.
                bool hasTruths = this.m_AssignedTruthValues != null && m_AssignedTruthValues.ValuesCount > 0;
                _xmlWriter.WriteStartDocument();
                _xmlWriter.WriteRaw(@"<?xml version=""1.0"" encoding=""utf-8""?> ");

                // CreateFromXML finds the lattice through the path LANRERIA/TruthDegrees, so these
                // two element names must stay in step with it.
                _xmlWriter.WriteStartElement("LANRERIA");
                _xmlWriter.WriteAttributeString("version", "1.0");

                _xmlWriter.WriteStartElement("TruthDegrees");

                _xmlWriter.WriteAttributeString("name", this.Name);
                // The reader uses count only as a switch: when it is 0, the Degrees, Orders,
                // Mults, Ress and user stresser maps are not read back.
                _xmlWriter.WriteAttributeString("count", XmlConvert.ToString(hasTruths ? m_AssignedTruthValues.ValuesCount : 0));
                // Type codes are L, G and U, and an empty string for any other value; on reading,
                // anything other than L or G becomes User.
                string _ops = this.m_OperationType == ResidualOperationTypeEnum.Łukasiewicz ? "L" :
                    (this.m_OperationType == ResidualOperationTypeEnum.Gödel ? "G" : (this.m_OperationType == ResidualOperationTypeEnum.User ? "U" : ""));
                _xmlWriter.WriteAttributeString("ops", _ops);
     
                _xmlWriter.WriteElementString("Comment", this.m_Comment);
                // The enum name is written; CreateFromXML compares it against the Double and
                // Integer names and treats anything else as String.
                _xmlWriter.WriteElementString("TypeValues", (this.m_AssignedTruthValues != null ? this.m_AssignedTruthValues.Typ : TypeTruthValueEnum.String).ToString());
                // Nyni se pisou pravdivostni hodnotu
                _xmlWriter.WriteStartElement("Degrees");
                if (hasTruths)
                foreach(TruthValue _tv in this.m_AssignedTruthValues.TruthValues)
                {
                    // The reader takes the id attribute and the text of the Degree's first child,
                    // so Label must stay the first child element.
                    _xmlWriter.WriteStartElement("Degree");
                    _xmlWriter.WriteAttributeString("id", XmlConvert.ToString(_tv.TruthValueOID));
                    _xmlWriter.WriteElementString("Label", _tv.ValueString);

                    _xmlWriter.WriteEndElement(); // Degree
                }
                _xmlWriter.WriteEndElement(); // Degrees
                // Nyni se zapisuji mohnoziny uspoadani pravdivostnich hodnot
                _xmlWriter.WriteStartElement("Orders");
                // One element per order pair, written in list order; after loading, these pairs
                // are what SortTruthValues uses to reorder the degrees.
                foreach (Order _order in this.m_Orders)
                {
                    _xmlWriter.WriteStartElement("Order");
                    _xmlWriter.WriteAttributeString("lessDegreeId", XmlConvert.ToString(_order.LessDegreeID));
                    _xmlWriter.WriteAttributeString("greaterDegreeId", XmlConvert.ToString(_order.GreaterDegreeID));

                    _xmlWriter.WriteEndElement(); // Order
                }

                _xmlWriter.WriteEndElement(); // Orders

                // Nasledovaby mohonziny Mult a Res
                _xmlWriter.WriteStartElement("Mults");
                // Multiplication triples, written as IDs exactly as stored.
                foreach (Multipl _mult in this.m_Multiplications)
                {
                    _xmlWriter.WriteStartElement("Mult");
                    _xmlWriter.WriteAttributeString("firstDegreeId", XmlConvert.ToString(_mult.FirstDegreeId));
                    _xmlWriter.WriteAttributeString("secondDegreeId", XmlConvert.ToString(_mult.SecondDegreeId));
                    _xmlWriter.WriteAttributeString("resultDegreeId", XmlConvert.ToString(_mult.ResultDegreeId));
                    _xmlWriter.WriteEndElement(); // Mult
                }
                // zapis ukoncovaci znacky mult
                _xmlWriter.WriteEndElement();// Mults

                _xmlWriter.WriteStartElement("Ress");
                // Residuum triples in the same attribute layout as the Mult elements.
                foreach (Res _res in this.m_Ress)
                {
                    _xmlWriter.WriteStartElement("Res");
                    _xmlWriter.WriteAttributeString("firstDegreeId", XmlConvert.ToString(_res.FirstDegreeId));
                    _xmlWriter.WriteAttributeString("secondDegreeId", XmlConvert.ToString(_res.SecondDegreeId));
                    _xmlWriter.WriteAttributeString("resultDegreeId", XmlConvert.ToString(_res.ResultDegreeId));
                    _xmlWriter.WriteEndElement(); // Res
                }

                _xmlWriter.WriteEndElement(); // Ress

                // Stressers are written directly under TruthDegrees. User stressers list their Map
                // children; the other kinds get only a which attribute, and their mappings are
                // rebuilt from GetDefaultStresser on load.
                if (Stressers.Count > 0)
                {
                    foreach (Stresser _stress in this.Stressers)
                    {
                        _xmlWriter.WriteStartElement("Stresser");
                        
                        _xmlWriter.WriteAttributeString("name", _stress.Name);
                        
                        if (_stress.Which == StresserTypeEnum.Stresser_U)
                        {
                            // Uzivatelsko stresser
                            foreach (Maping _map in _stress.Mappings)
                            {
                                _xmlWriter.WriteStartElement("Map");
                                _xmlWriter.WriteAttributeString("fromDegreeId", XmlConvert.ToString(_map.FromDegreeId));
                                _xmlWriter.WriteAttributeString("toDegreeId", XmlConvert.ToString(_map.ToDegreeId));
                                _xmlWriter.WriteEndElement();
                            }
                        }
                        else
                        {
                            // Any non-user, non-G stresser is written as "I"; the _ops variable is
                            // reused here only as a scratch string.
                            _ops = _stress.Which == StresserTypeEnum.Stresser_G ? "G" : "I";
                            _xmlWriter.WriteAttributeString("which", _ops);
                        }
                        _xmlWriter.WriteEndElement(); // Stresser
                    }
                }

                // Closes TruthDegrees, which therefore contains the Stresser elements.
                _xmlWriter.WriteEndElement(); // Truth values
                
                _xmlWriter.WriteEndElement(); // "LANRERIA"
                _xmlWriter.WriteEndDocument();
                _xmlWriter.Flush();
            }
            // The builder holds the whole document text once the writer is disposed.
            return res;
        }

        /// <summary>
        /// Vytvari order pro vsechny hodnoty v m_TruthValues
        /// </summary>
        /// <returns></returns>
        public void CreateOrderForTV()
        {
            // Rebuilds the order as a chain of neighbours in the current list order: n degrees
            // give n − 1 pairs. Example: IDs 5, 2, 9 give (5,2) and (2,9). A null or empty group
            // just clears the orders.
            if (this.m_AssignedTruthValues != null && this.m_AssignedTruthValues.ValuesCount > 0)
            {
                m_Orders.Clear();
                Order _order = null;

                for (int i = 0; i < m_AssignedTruthValues.ValuesCount - 1; i++)
                {
                    _order = new Order();

                    _order.LessDegreeID = m_AssignedTruthValues.TruthValues[i].TruthValueOID;
                    _order.GreaterDegreeID = m_AssignedTruthValues.TruthValues[i+1].TruthValueOID;

                    m_Orders.Add(_order);
                }
                    
            }
            else m_Orders.Clear();
        }

        /// <summary>
        /// Vytvari zbytkovy svaz z daneho XML vstupu
        /// </summary>
        /// <param name="AXml">XML vstup ve stringu</param>
        /// <returns>Vysledny zbytkovy svaz</returns>
        public static ResidualLattice CreateFromXML(string AXml)
        {
            // Reads the format written by GetXmlPresentation. The name, ops and count attributes
            // are required, and ID attributes must be integer text, since Int32.Parse throws
            // FormatException otherwise.
            ResidualLattice res = null;
            XmlDocument _doc = new XmlDocument();
            // With no resolver, the document cannot pull in external resources that the XML refers
            // to.
            _doc.XmlResolver = null;
            _doc.LoadXml(AXml);
            XmlNode _nodeHeader = _doc.SelectSingleNode("LANRERIA/TruthDegrees");

            // A document without LANRERIA/TruthDegrees is rejected with ArgumentException before
            // anything is built.
            if (_nodeHeader == null) throw new System.ArgumentException("The structure of document is not recognized");

            res = new ResidualLattice();
            res.Name = _nodeHeader.Attributes["name"].Value;
            string _ops = _nodeHeader.Attributes["ops"].Value;
            if (_ops == "L") res.OperationType = ResidualOperationTypeEnum.Łukasiewicz;
            else if (_ops == "G") res.OperationType = ResidualOperationTypeEnum.Gödel;
            else res.OperationType = ResidualOperationTypeEnum.User;
            
            String _value = _nodeHeader.Attributes["count"].Value ?? "0";
            // Any positive count enables reading the sections below; it is not compared with the
            // number of Degree elements actually present.
            int _valueCount = Int32.Parse(_value);
            // Nacte se komentar
            res.Comment = _nodeHeader.SelectSingleNode("Comment").InnerText;
            // Typ hodnot
            TypeTruthValueEnum typ = TypeTruthValueEnum.String;
            // TypeValues is optional and defaults to String.
            string _type = _nodeHeader.SelectSingleNode("TypeValues") != null ? _nodeHeader.SelectSingleNode("TypeValues").InnerText : TypeTruthValueEnum.String.ToString();
            if (_type == TypeTruthValueEnum.Double.ToString()) typ = TypeTruthValueEnum.Double;
            else if (_type == TypeTruthValueEnum.Integer.ToString()) typ = TypeTruthValueEnum.Integer;
            
            // The group is attached to the lattice before the degrees are read, so
            // res.AssignedTruthValues is the same object the loop below fills.
            TruthValuesGroup _valuesGroup = new TruthValuesGroup();
            _valuesGroup.Typ = typ;
            res.AssignedTruthValues = _valuesGroup;
            XmlNode _nd = null;
            
            _nd = _nodeHeader.SelectSingleNode("Degrees");
            TruthValue _truthObject = null;
            if (_nd != null && _valueCount > 0)
            {
                foreach (XmlNode _child in _nd.ChildNodes)
                {
                    // The stored id then replaces whatever TruthValueOID the new value received,
                    // so that orders, tables and maps, which all refer to stored ids, still match.
                    _truthObject = _valuesGroup.CreateNewTruthValue();

                    _truthObject.TruthValueOID = Int32.Parse(_child.Attributes["id"].Value);
                    // The label text is converted according to the declared type; Int32.Parse and
                    // Double.Parse throw FormatException on text that does not fit.
                    if (typ == TypeTruthValueEnum.Integer) _truthObject.Value = Int32.Parse(_child.FirstChild.InnerText);
                    else if (typ == TypeTruthValueEnum.Double) _truthObject.Value = Double.Parse(_child.FirstChild.InnerText);
                    else _truthObject.Value = _child.FirstChild.InnerText;

                    _valuesGroup.TruthValues.Add(_truthObject);
                }
            }
            // Nacteni mohonzin uspoadani
            Order _order = null;
            // Order pairs are loaded before the sort that follows the tables, since that sort
            // reorders the degrees along them.
            _nd = _nodeHeader.SelectSingleNode("Orders");
            if (_nd != null && _valueCount > 0)
            {
                foreach (XmlNode _child in _nd.ChildNodes)
                {
                    _order = new Order();
                    _order.LessDegreeID = Int32.Parse(_child.Attributes["lessDegreeId"].Value);
                    _order.GreaterDegreeID = Int32.Parse(_child.Attributes["greaterDegreeId"].Value);
                    res.m_Orders.Add(_order);
                }
            }
            // Mult
            Multipl _multObj = null;
            // Multiplication triples are taken as stored; nothing checks that their IDs exist
            // among the degrees.
            _nd = _nodeHeader.SelectSingleNode("Mults");
            if (_nd != null && _valueCount > 0)
            {
                foreach (XmlNode _child in _nd.ChildNodes)
                {
                    _multObj = new Multipl();
                    _multObj.FirstDegreeId = Int32.Parse(_child.Attributes["firstDegreeId"].Value);
                    _multObj.SecondDegreeId = Int32.Parse(_child.Attributes["secondDegreeId"].Value);
                    _multObj.ResultDegreeId = Int32.Parse(_child.Attributes["resultDegreeId"].Value);
                    res.m_Multiplications.Add(_multObj);
                }
            }
            
            // next element
                Res _resObj = null;
            // Residuum triples are read the same way as the Mult elements.
            _nd = _nodeHeader.SelectSingleNode("Ress");
            if (_nd != null && _valueCount > 0)
            {
                foreach (XmlNode _child in _nd.ChildNodes)
                {
                    _resObj = new Res();
                    _resObj.FirstDegreeId = Int32.Parse(_child.Attributes["firstDegreeId"].Value);
                    _resObj.SecondDegreeId = Int32.Parse(_child.Attributes["secondDegreeId"].Value);
                    _resObj.ResultDegreeId = Int32.Parse(_child.Attributes["resultDegreeId"].Value);
                    res.m_Ress.Add(_resObj);
                }
            }
            

            // Setrideni uspodarani
            res.SortTruthValues();

            // Stressers are read after the sort, so default mapping rows come out in ascending
            // degree order.
            XmlNodeList _stressers = _nodeHeader.SelectNodes("Stresser");
            Stresser _stress = null;
            DataTable _dataST = null;
            Maping _maping = null;
            foreach (XmlNode _child in _stressers)
            {
                XmlAttribute _attrb = null;
                // Create stresser
                _stress = res.GetNewStresser();

                // Get Name
                _attrb = _child.Attributes["name"];

                if (_attrb != null)
                {
                    // An explicit name attribute wins; otherwise the name is built from the SID.
                    _stress.Name = _attrb.Value;
                }
                else
                {
                    // SIDs count up from 1 as stressers are added at the end of each pass, so
                    // unnamed ones get "Stresser (1)", "Stresser (2)" and so on.
                    _stress.Name = String.Format("Stresser ({0})", _stress.SID);
                }
                _attrb = _child.Attributes["which"];
                if (_attrb != null)
                {
                    // is standard lukasiewitc or godels
                    string _which = _attrb.Value;
                    // "G" marks a Gödel-type stresser and any other which value marks Stresser_I.
                    // The default table built next maps top to top and everything else to bottom
                    // for G, and each degree to itself for I.
                    if (_which == "G")
                    {
                        _stress.Which = StresserTypeEnum.Stresser_G;
                    }
                    else
                    {
                        _stress.Which = StresserTypeEnum.Stresser_I;
                    }
                    // Create tablitse of residual lattice
                    
                    _dataST = res.GetDefaultStresser(_which != "G");
                    // Each row becomes one mapping: column 0 is the source ID and column 1 the
                    // target ID.
                    foreach (DataRow _rowTable in _dataST.Rows)
                    {
                        _maping = new Maping();
                        // Convert.ToInt32 is used because DataRow cells come back as object.
                        _maping.FromDegreeId = Convert.ToInt32(_rowTable[0]);
                        _maping.ToDegreeId = Convert.ToInt32(_rowTable[1]);
                        _stress.Mappings.Add(_maping);
                    }

                }
                else if (_child != null && _valueCount > 0)
                {
                    // is userr defined stresser
                    _stress.Which = StresserTypeEnum.Stresser_U;
                    // User stressers take their mappings from the Map children exactly as written.
                    foreach (XmlNode _mapper in _child.ChildNodes)
                    {
                        _maping = new Maping();
                        _maping.FromDegreeId = Int32.Parse(_mapper.Attributes["fromDegreeId"].Value);
                        _maping.ToDegreeId = Int32.Parse(_mapper.Attributes["toDegreeId"].Value);
                        _stress.Mappings.Add(_maping);
                    }
                }
                // The stresser is added even if neither branch ran, for example with count 0 and
                // no which attribute; it then has no mappings read from the document.
                res.Stressers.Add(_stress);
            }

            return res;
        }

        public bool FullOrder
        {
            get
            {
                // Checks that no ID appears twice as a lower degree and none appears twice as a
                // greater one, so each degree has at most one direct successor and at most one
                // direct predecessor. Example: (1,2),(1,3) fails because 1 repeats. An empty list
                // passes; count, cycles and links to the degree list are not checked here.
                Dictionary<int, int> _lessDegreeIDS = new Dictionary<int,int>();
                Dictionary<int, int> _greaterDegreeIDS = new Dictionary<int,int>();
                bool isFullOrder = true;
                foreach (Order _item in this.m_Orders)
                {
                    // hledani maxima, jestli nema vic maxim
                    if (!_lessDegreeIDS.ContainsKey(_item.LessDegreeID)) _lessDegreeIDS.Add(_item.LessDegreeID, 0);
                    else
                    {
                        isFullOrder = false;
                        break;
                    }

                    // Hledani mimima, jestli nejsou vic minim
                    if (!_greaterDegreeIDS.ContainsKey(_item.GreaterDegreeID)) _greaterDegreeIDS.Add(_item.GreaterDegreeID, 0);
                    else
                    {
                        isFullOrder = false;
                        break;
                    }


                }
                return isFullOrder;
            }
        }

        /// <summary>
        /// Usporada definovane pravdivostni hodnoty podle Order.
        /// Pokud neni usporadani uplne, hodnoty se nemeni
        /// </summary>
        public void SortTruthValues()
        {
                // Each guard returns quietly and leaves the degrees as they are.
                if (this.m_Orders == null || this.m_Orders.Count == 0) return;
                if (this.m_AssignedTruthValues == null || this.m_AssignedTruthValues.TruthValues.Count <= 0) return;
                // A linear chain over n degrees has exactly n − 1 pairs; any other count means the
                // orders do not describe one chain.
                if (this.m_AssignedTruthValues.TruthValues.Count - 1 != this.m_Orders.Count) return;
                // Aby se mohlo usoradaovat, tak kazda hodnota musi byt mensi navejse linearnim usporadanim
                if (!this.FullOrder) return;
                // Vytvoreni vysledneho usporadani
                List<TruthValue> _linOrder = new List<TruthValue>();
                
                // Priprava pro definovani vzhledem k usporadani linearnimu
                Dictionary<long, TruthValue> _pairs = new Dictionary<long, TruthValue>();
                // IDs are keyed to their degree objects; if an ID repeats, the first degree with
                // it is kept.
                foreach (TruthValue _tvValue in this.m_AssignedTruthValues.TruthValues)
                {
                    if (!_pairs.ContainsKey(_tvValue.TruthValueOID)) _pairs.Add(_tvValue.TruthValueOID, _tvValue);
                }

                // The minimum is the lower ID of a pair that never appears as a greater ID.
                // Example: (5,2),(2,9) gives 5. If every lower ID is also some greater ID, found
                // stays true and an exception is thrown.
                long _minIndex = -1, _maxIndex = -1;
                bool found = false;
                foreach (Order _item in this.m_Orders)
                {
                    _minIndex = _item.LessDegreeID;
                    found = false;
                    foreach (Order _subItem in this.m_Orders)
                    {
                        if (_minIndex == _subItem.GreaterDegreeID)
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found) break;
                }
                // Pokud minimum existuje, tak build se vytvori
                if(!found)
                    _linOrder.Add(_pairs[_minIndex]);
                else throw new Exception("Nenalezen minimalni prvek v uplnem usporadani");

                // The same search in the other direction confirms a maximum exists, here 9;
                // without one, an exception is thrown.
                foreach (Order _item in this.m_Orders)
                {
                    _maxIndex = _item.GreaterDegreeID;
                    found = false;
                    foreach (Order _subItem in this.m_Orders)
                    {
                        if (_maxIndex == _subItem.LessDegreeID)
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found) break;
                }
                if (found)
                    throw new Exception("Nenalezen maximalni prvek v uplnem usporadani");

                // Starting from the minimum, each pass over the pairs follows current → greater
                // and appends that degree until the new list holds as many degrees as the group.
                // Example: degrees listed 2, 9, 5 with (5,2),(2,9) come out as 5, 2, 9. An order
                // ID with no matching degree makes the dictionary lookup throw
                // KeyNotFoundException.
                long _current = _minIndex;
                do
                {
                    foreach (Order _ord in this.m_Orders)
                    {
                        if (_current == _ord.LessDegreeID)
                        {
                            _current = _ord.GreaterDegreeID;
                            _linOrder.Add(_pairs[_current]);
                            break;
                        }
                    }
                    
                } while (_linOrder.Count < this.m_AssignedTruthValues.TruthValues.Count);

                // odstranega hodnoty + pridani v linearnim poradi hodnot
                this.m_AssignedTruthValues.TruthValues.Clear();
                // The group's list is refilled with the same objects in ascending order.
                foreach (TruthValue _t in _linOrder)
                    this.m_AssignedTruthValues.TruthValues.Add(_t);
        }

        /// <summary>
        /// Vrati defaultni strukturu residual latticu s myslenkov, ze mapovani zechovava identitu
        /// </summary>
        /// <param name="identity">Pokud je nastaven, tak se definuje jako 1 to 1 - zachovani 1 ve stressu, 
        /// jinak se vrati residual lattice stresser
        /// </param>
        /// <returns>Vysledna tabulka</returns>
        public DataTable GetDefaultStresser(bool identity)
        {
            // A null group gives null instead of a table.
            if (this.m_AssignedTruthValues == null) return null;
            // The table has two integer columns: source degree ID and target degree ID.
            DataTable res = new DataTable();
            res.Columns.Add("Col01",typeof(Int32));
            res.Columns.Add("Col02",typeof(Int32));

            DataRow _row = null;
            // Identity: each degree maps to itself.
            if (identity)
            {
                foreach (TruthValue _tv in this.m_AssignedTruthValues.TruthValues)
                {
                    _row = res.NewRow();
                    _row[0] = _tv.TruthValueOID;
                    _row[1] = _tv.TruthValueOID;
                    res.Rows.Add(_row);
                }
            }
            else
            {
                // Otherwise the top maps to itself and every other degree maps to the bottom.
                // Example with the chain 5<2<9: rows (5,5), (2,5), (9,9). When the order is not
                // full, both ends are -1; no degree then matches the top, so every row targets -1.
                TruthValue _tvMax = GetMaxTruthValue();
                int _maxID = 0;
                if (_tvMax != null)
                {
                    _maxID = _tvMax.TruthValueOID;
                }
                else
                {
                    _maxID = -1;
                }
                TruthValue _tvMin = GetMinTruthValue();
                int _minID = 0;
                if (_tvMin != null)
                {
                    _minID = _tvMin.TruthValueOID;
                }
                else
                {
                    _minID = -1;
                }
                int _minMax = 0;
                foreach (TruthValue _tv in this.m_AssignedTruthValues.TruthValues)
                {
                    _row = res.NewRow();
                    _row[0] = _tv.TruthValueOID;
                    if(_tv.TruthValueOID == _maxID)
                        _minMax = _maxID;
                    else
                        _minMax = _minID;
                    _row[1] = _minMax;
                    res.Rows.Add(_row);
                }
            }

            return res;
        }

        /// <summary>
        /// Vrati minimalni truth value. Pokud je FullOrder, pak se najde plny order a nasleduje jedna
        /// klidova hodnota bez vychozich prvku
        /// </summary>
        /// <returns>Minimalni truth value. Mohla by byt jen pokud je order uplny jinak null</returns>
        public TruthValue GetMinTruthValue()
        {
            // The same minimum search as in SortTruthValues: the first lower ID that is never a
            // greater ID. With no order pairs, _index stays -1 and that is what is looked up.
            if (!this.FullOrder) return null;
            int _index = -1;
            bool _found = false;
            foreach (Order _ord in this.m_Orders)
            {
                _index = _ord.LessDegreeID;
                _found = false;
                foreach (Order _subOrd in this.m_Orders)
                    if (_index == _subOrd.GreaterDegreeID)
                    {
                        _found = true;
                        break;
                    }
                if (!_found) break;
            }
            return this.m_AssignedTruthValues.FindTruthValueByID(_index);
        }

        /// <summary>
        /// Vrati maximalni truth value. Pokud je FullOrder, pak se najde plny order a nasleduje jedna
        /// klidova hodnota bez vychozich prvku
        /// </summary>
        /// <returns>Maximani truth value. Mohla by byt jen pokud je order uplny jinak null</returns>
        public TruthValue GetMaxTruthValue()
        {
            // Mirror of GetMinTruthValue: the first greater ID that never appears as a lower ID.
            if (!this.FullOrder) return null;
            int _index = -1;
            bool _found = false;
            foreach (Order _ord in this.m_Orders)
            {
                _index = _ord.GreaterDegreeID;
                _found = false;
                foreach (Order _subOrd in this.m_Orders)
                    if (_index == _subOrd.LessDegreeID)
                    {
                        _found = true;
                        break;
                    }
                if (!_found) break;
            }
            return this.m_AssignedTruthValues.FindTruthValueByID(_index);
        }

        /// <summary>
        /// Provede analyzu stresseru aktualniho zbytkoveho svazu a vrati seznam problemu.
        /// Pokud je seznam prazdny, pak je vse ok
        /// </summary>
        /// <returns></returns>
        public List<string> CheckStresserMappings()
        {
            // Each stresser adds a header line followed by its problems, or by " --- No problem
            // ---" when none were found.
            List<string> result = new List<string>();
            // Problems found here are recorded. A null group, or an order without a minimum and
            // maximum, ends the checks early.
            if (this.m_Stressers.Count <= 0) result.Add("Not stressers defined inside residual lattice");
            // Without a group, nothing further can be checked, so the list is returned at once.
            if(this.m_AssignedTruthValues == null) { result.Add("Not assigned truth values object"); return result; }
            if (this.m_AssignedTruthValues.ValuesCount == 0) result.Add("Truth values not assigned");
            // A non-full order is recorded but checking goes on; it stops at the next step if no
            // minimum or maximum can be found.
            if (!this.FullOrder) result.Add("The order of truth values is not full order");
            TruthValue _maxTT = GetMaxTruthValue(), _minTT = GetMinTruthValue();
            if (_maxTT == null || _minTT == null)
            {
                // The extra message is added only when the order passed FullOrder, since otherwise
                // the reason was already recorded.
                if (this.FullOrder) result.Add("The order of truth values is not defined");
                return result;
            }
            int _maxTTId = _maxTT.TruthValueOID;
            int _minTTId = _minTT.TruthValueOID;

            // Sorting puts the degrees in ascending order, so list positions can be compared below
            // as degree sizes.
            SortTruthValues();
            int _src = 0, _dst = 0;
            foreach (Stresser _str in this.Stressers)
            {
                result.Add("Stresser " + _str.Name + " :");
                bool _isFail = false;
                // Zda maji vsechny stresser pocet mapovaci 
                if (_str.Mappings.Count != this.m_AssignedTruthValues.ValuesCount)
                {
                    result.Add("Defined mappings inside stressers are not defined for all truth degrees");
                    _isFail = true;
                }
                foreach (Maping _map in _str.Mappings)
                {
                    // Rule 1* = 1: the top degree may only map to itself.
                    if (_map.FromDegreeId == _maxTTId && _map.FromDegreeId != _map.ToDegreeId)
                    {
                        result.Add("Truth degrees of maximal element can't be changed (rule 1* = 1)");
                        _isFail = true;
                    }
                    if (_map.FromDegreeId != _map.ToDegreeId)
                    {
                        // Finds the list positions of source and target. Example with sorted 5, 2,
                        // 9: mapping 2→9 gives src 1 and dst 2, which breaks a* ≤ a; mapping 2→5
                        // gives src 1 and dst 0, which is allowed.
                        for (int i = 0; i < this.m_AssignedTruthValues.ValuesCount; i++)
                        {
                            TruthValue _obj = this.m_AssignedTruthValues.TruthValues[i];
                            if (_map.FromDegreeId == _obj.TruthValueOID)
                                _src = i;
                            if (_map.ToDegreeId == _obj.TruthValueOID)
                                _dst = i;
                        }

                        if (_src < _dst)
                        {
                            result.Add("Truth degrees can be only the same or smaller than source (rule a* <= a)");
                            _isFail = true;
                        }

                    }
                }
                if (!_isFail) result.Add(" --- No problem ---");
            }
            
            
            return result;
        }

        /// <summary>
        /// Vytvori novy stresser namapovany identicky pro tento residual lattice
        /// </summary>
        /// <returns></returns>
        public Stresser GetNewStresser()
        {
            // Returns a stresser whose SID is one more than the largest SID present, or 1 when
            // there are none. Example: SIDs 1 and 4 give 5. No mappings are added here, and the
            // stresser is not put into Stressers; the caller does that.
            Stresser res = null;
            Int64 _max = 0;
            foreach (Stresser _stres in this.Stressers)
            {
                if (_max <= _stres.SID)
                    _max = _stres.SID;
            }
            res = new Stresser();
            res.SID = (_max + 1);
            return res;

        }

        public bool RemoveStresser(Stresser streser)
        {
            // Returns false when the list is null or the stresser is not in it.
            if (this.m_Stressers == null) return false;
            return this.Stressers.Remove(streser);
        }

        /// <summary>
        /// Sorts the degrees, then returns an array indexed by degree ID, sized to the largest ID
        /// plus one, with unused slots null. Example: IDs 5, 2, 9 give a length-10 array filled at
        /// 2, 5 and 9. The group must be non-empty and its IDs non-negative, since indexing the
        /// list at 0 or the array at a negative ID throws otherwise.
        /// </summary>
        public TruthValue[] GetTVPole()
        {
            this.SortTruthValues();
            int _min = this.m_AssignedTruthValues.TruthValues[0].TruthValueOID;
            int _max = this.m_AssignedTruthValues.TruthValues.Max(t => t.TruthValueOID);

            // Pole indexovane podle ID pravdivostni hodnoty
            TruthValue[] res = new TruthValue[_max + 1];
            foreach (TruthValue _tv in this.m_AssignedTruthValues.TruthValues)
            {
                res[_tv.TruthValueOID] = _tv;
            }
            return res;
        }
    }
}
