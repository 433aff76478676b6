using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/visio/2003/core")]
    [System.Xml.Serialization.XmlRootAttribute("VisioDocument", Namespace="http://schemas.microsoft.com/visio/2003/core", IsNullable=false)]
    public class VisioDocument_Type {
        
        private object[] documentPropertiesField;
        
        private DocumentSettings_Type documentSettingsField;
        
        private ColorEntry_Type[] colorsField;
        
        private object[] printSetupField;
        
        private FontEntry_Type[] fontsField;
        
        private FaceName_Type[] faceNamesField;
        
        private StyleSheet_Type[] styleSheetsField;
        
        private DocumentSheet_Type documentSheetField;
        
        private Masters_Type mastersField;
        
        private Page_Type[] pagesField;
        
        private Windows_Type windowsField;
        
        private EventItem_Type[] eventListField;
        
        private HeaderFooter_Type headerFooterField;
        
        private VBProjectData_Type vBProjectDataField;
        
        private EmailRoutingData_Type emailRoutingDataField;
        
        private SolutionXML_Type[] solutionXMLField;
        
        private System.Xml.XmlElement[] itemsField;
        
        private ulong startField;

        private bool startFieldSpecified;

        private string keyField;

        private ISOBoolean metricField;

        private bool metricFieldSpecified;

        private ulong buildnumField;

        private bool buildnumFieldSpecified;

        private string versionField;

        private ulong docLangIDField;

        private bool docLangIDFieldSpecified;

        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("TimeSaved", typeof(TimeSaved_Type), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Company", typeof(Company_Type), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Title", typeof(Title_Type), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("AlternateNames", typeof(AlternateNames_Type), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("BuildNumberCreated", typeof(BuildNumberCreated_Type), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("BuildNumberEdited", typeof(BuildNumberEdited_Type), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("TimeCreated", typeof(TimeCreated_Type), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Category", typeof(Category_Type), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("TimeEdited", typeof(TimeEdited_Type), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("TimePrinted", typeof(TimePrinted_Type), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Creator", typeof(Creator_Type), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("CustomProps", typeof(CustomProps_Type), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Desc", typeof(Desc_Type), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("HyperlinkBase", typeof(HyperlinkBase_Type), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Keywords", typeof(Keywords_Type), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Manager", typeof(Manager_Type), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("PreviewPicture", typeof(PreviewPicture_Type), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Subject", typeof(Subject_Type), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Template", typeof(Template_Type), IsNullable=false)]
        public object[] DocumentProperties {
            get {
                return this.documentPropertiesField;
            }
            set {
                this.documentPropertiesField = value;
            }
        }
        
        /// <remarks/>
        public DocumentSettings_Type DocumentSettings {
            get {
                return this.documentSettingsField;
            }
            set {
                this.documentSettingsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ColorEntry", IsNullable=false)]
        public ColorEntry_Type[] Colors {
            get {
                return this.colorsField;
            }
            set {
                this.colorsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("PrintCenteredV", typeof(PrintCenteredV_Type), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("PrintPagesDown", typeof(PrintPagesDown_Type), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("PrintFitOnPages", typeof(PrintFitOnPages_Type), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("PrintPagesAcross", typeof(PrintPagesAcross_Type), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("PageBottomMargin", typeof(PageBottomMargin_Type), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("PageTopMargin", typeof(PageTopMargin_Type), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("PageLeftMargin", typeof(PageLeftMargin_Type), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("PrintCenteredH", typeof(PrintCenteredH_Type), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("PageRightMargin", typeof(PageRightMargin_Type), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("PaperWidth", typeof(PaperWidth_Type), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("PaperSize", typeof(PaperSize_Type), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("PrintLandscape", typeof(PrintLandscape_Type), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("PrintScale", typeof(PrintScale_Type), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("PaperHeight", typeof(PaperHeight_Type), IsNullable=false)]
        public object[] PrintSetup {
            get {
                return this.printSetupField;
            }
            set {
                this.printSetupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("FontEntry", IsNullable=false)]
        public FontEntry_Type[] Fonts {
            get {
                return this.fontsField;
            }
            set {
                this.fontsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("FaceName", IsNullable=false)]
        public FaceName_Type[] FaceNames {
            get {
                return this.faceNamesField;
            }
            set {
                this.faceNamesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("StyleSheet", IsNullable=false)]
        public StyleSheet_Type[] StyleSheets {
            get {
                return this.styleSheetsField;
            }
            set {
                this.styleSheetsField = value;
            }
        }
        
        /// <remarks/>
        public DocumentSheet_Type DocumentSheet {
            get {
                return this.documentSheetField;
            }
            set {
                this.documentSheetField = value;
            }
        }
        
        /// <remarks/>
        public Masters_Type Masters {
            get {
                return this.mastersField;
            }
            set {
                this.mastersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Page", IsNullable=false)]
        public Page_Type[] Pages {
            get {
                return this.pagesField;
            }
            set {
                this.pagesField = value;
            }
        }
        
        /// <remarks/>
        public Windows_Type Windows {
            get {
                return this.windowsField;
            }
            set {
                this.windowsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("EventItem", IsNullable=false)]
        public EventItem_Type[] EventList {
            get {
                return this.eventListField;
            }
            set {
                this.eventListField = value;
            }
        }
        
        /// <remarks/>
        public HeaderFooter_Type HeaderFooter {
            get {
                return this.headerFooterField;
            }
            set {
                this.headerFooterField = value;
            }
        }
        
        /// <remarks/>
        public VBProjectData_Type VBProjectData {
            get {
                return this.vBProjectDataField;
            }
            set {
                this.vBProjectDataField = value;
            }
        }
        
        /// <remarks/>
        public EmailRoutingData_Type EmailRoutingData {
            get {
                return this.emailRoutingDataField;
            }
            set {
                this.emailRoutingDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SolutionXML")]
        public SolutionXML_Type[] SolutionXML {
            get {
                return this.solutionXMLField;
            }
            set {
                this.solutionXMLField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ulong start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startSpecified {
            get {
                return this.startFieldSpecified;
            }
            set {
                this.startFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ISOBoolean metric {
            get {
                return this.metricField;
            }
            set {
                this.metricField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool metricSpecified {
            get {
                return this.metricFieldSpecified;
            }
            set {
                this.metricFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ulong buildnum {
            get {
                return this.buildnumField;
            }
            set {
                this.buildnumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool buildnumSpecified {
            get {
                return this.buildnumFieldSpecified;
            }
            set {
                this.buildnumFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ulong DocLangID {
            get {
                return this.docLangIDField;
            }
            set {
                this.docLangIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DocLangIDSpecified {
            get {
                return this.docLangIDFieldSpecified;
            }
            set {
                this.docLangIDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/visio/2003/core")]
    public class AlternateNames_Type {
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/visio/2003/core")]
    public class EmailRoutingData_Type {
        
        private ulong sizeField;
        
        private bool sizeFieldSpecified;
        
        private byte[] valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ulong Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SizeSpecified {
            get {
                return this.sizeFieldSpecified;
            }
            set {
                this.sizeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType="base64Binary")]
        public byte[] Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/visio/2003/core")]
    public class VBProjectData_Type {
        
        private byte[] valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType="base64Binary")]
        public byte[] Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/visio/2003/core")]
    public class HeaderFooterFont_Type {
        
        private long heightField;
        
        private bool heightFieldSpecified;
        
        private long widthField;

        private bool widthFieldSpecified;
        
        private long escapementField;
        
        private bool escapementFieldSpecified;
        
        private long orientationField;
        
        private bool orientationFieldSpecified;
        
        private long weightField;

        private bool weightFieldSpecified;

        private byte italicField;

        private bool italicFieldSpecified;

        private byte underlineField;

        private bool underlineFieldSpecified;

        private byte strikeOutField;

        private bool strikeOutFieldSpecified;

        private byte charSetField;

        private bool charSetFieldSpecified;

        private byte outPrecisionField;

        private bool outPrecisionFieldSpecified;

        private byte clipPrecisionField;

        private bool clipPrecisionFieldSpecified;

        private byte qualityField;

        private bool qualityFieldSpecified;

        private byte pitchAndFamilyField;

        private bool pitchAndFamilyFieldSpecified;

        private string faceNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long Height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HeightSpecified {
            get {
                return this.heightFieldSpecified;
            }
            set {
                this.heightFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long Width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WidthSpecified {
            get {
                return this.widthFieldSpecified;
            }
            set {
                this.widthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long Escapement {
            get {
                return this.escapementField;
            }
            set {
                this.escapementField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EscapementSpecified {
            get {
                return this.escapementFieldSpecified;
            }
            set {
                this.escapementFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long Orientation {
            get {
                return this.orientationField;
            }
            set {
                this.orientationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OrientationSpecified {
            get {
                return this.orientationFieldSpecified;
            }
            set {
                this.orientationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long Weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WeightSpecified {
            get {
                return this.weightFieldSpecified;
            }
            set {
                this.weightFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte Italic {
            get {
                return this.italicField;
            }
            set {
                this.italicField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ItalicSpecified {
            get {
                return this.italicFieldSpecified;
            }
            set {
                this.italicFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte Underline {
            get {
                return this.underlineField;
            }
            set {
                this.underlineField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnderlineSpecified {
            get {
                return this.underlineFieldSpecified;
            }
            set {
                this.underlineFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte StrikeOut {
            get {
                return this.strikeOutField;
            }
            set {
                this.strikeOutField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StrikeOutSpecified {
            get {
                return this.strikeOutFieldSpecified;
            }
            set {
                this.strikeOutFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte CharSet {
            get {
                return this.charSetField;
            }
            set {
                this.charSetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CharSetSpecified {
            get {
                return this.charSetFieldSpecified;
            }
            set {
                this.charSetFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte OutPrecision {
            get {
                return this.outPrecisionField;
            }
            set {
                this.outPrecisionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OutPrecisionSpecified {
            get {
                return this.outPrecisionFieldSpecified;
            }
            set {
                this.outPrecisionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte ClipPrecision {
            get {
                return this.clipPrecisionField;
            }
            set {
                this.clipPrecisionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ClipPrecisionSpecified {
            get {
                return this.clipPrecisionFieldSpecified;
            }
            set {
                this.clipPrecisionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte Quality {
            get {
                return this.qualityField;
            }
            set {
                this.qualityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QualitySpecified {
            get {
                return this.qualityFieldSpecified;
            }
            set {
                this.qualityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte PitchAndFamily {
            get {
                return this.pitchAndFamilyField;
            }
            set {
                this.pitchAndFamilyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PitchAndFamilySpecified {
            get {
                return this.pitchAndFamilyFieldSpecified;
            }
            set {
                this.pitchAndFamilyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FaceName {
            get {
                return this.faceNameField;
            }
            set {
                this.faceNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/visio/2003/core")]
    public class FooterRight_Type {
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/visio/2003/core")]
    public class FooterCenter_Type {
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/visio/2003/core")]
    public class FooterLeft_Type {
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/visio/2003/core")]
    public class HeaderRight_Type {
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/visio/2003/core")]
    public class HeaderCenter_Type {
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/visio/2003/core")]
    public class HeaderLeft_Type {
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/visio/2003/core")]
    public class FooterMargin_Type {
        
        private string unitField;
        
        private float valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Unit {
            get {
                return this.unitField;
            }
            set {
                this.unitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public float Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
