namespace Visio
{
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/visio/2003/core")]
    public class Char_Type : IndexedRow_Type {
        
        private Font_Type fontField;
        
        private Color_Type colorField;
        
        private Style_Type styleField;
        
        private Case_Type caseField;
        
        private Pos_Type posField;
        
        private FontScale_Type fontScaleField;
        
        private Locale_Type localeField;
        
        private Size_Type sizeField;
        
        private DblUnderline_Type dblUnderlineField;
        
        private Overline_Type overlineField;
        
        private Strikethru_Type strikethruField;
        
        private Highlight_Type highlightField;
        
        private Perpendicular_Type perpendicularField;
        
        private DoubleStrikethrough_Type doubleStrikethroughField;
        
        private RTLText_Type rTLTextField;
        
        private UseVertical_Type useVerticalField;
        
        private Letterspace_Type letterspaceField;
        
        private ColorTrans_Type colorTransField;
        
        private AsianFont_Type asianFontField;
        
        private ComplexScriptFont_Type complexScriptFontField;
        
        private LocalizeFont_Type localizeFontField;
        
        private ComplexScriptSize_Type complexScriptSizeField;
        
        private LangID_Type langIDField;

        /// <remarks/>
        public Font_Type Font {
            get {
                return this.fontField;
            }
            set {
                this.fontField = value;
            }
        }
        
        /// <remarks/>
        public Color_Type Color {
            get {
                return this.colorField;
            }
            set {
                this.colorField = value;
            }
        }
        
        /// <remarks/>
        public Style_Type Style {
            get {
                return this.styleField;
            }
            set {
                this.styleField = value;
            }
        }
        
        /// <remarks/>
        public Case_Type Case {
            get {
                return this.caseField;
            }
            set {
                this.caseField = value;
            }
        }
        
        /// <remarks/>
        public Pos_Type Pos {
            get {
                return this.posField;
            }
            set {
                this.posField = value;
            }
        }
        
        /// <remarks/>
        public FontScale_Type FontScale {
            get {
                return this.fontScaleField;
            }
            set {
                this.fontScaleField = value;
            }
        }
        
        /// <remarks/>
        public Locale_Type Locale {
            get {
                return this.localeField;
            }
            set {
                this.localeField = value;
            }
        }
        
        /// <remarks/>
        public Size_Type Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        /// <remarks/>
        public DblUnderline_Type DblUnderline {
            get {
                return this.dblUnderlineField;
            }
            set {
                this.dblUnderlineField = value;
            }
        }
        
        /// <remarks/>
        public Overline_Type Overline {
            get {
                return this.overlineField;
            }
            set {
                this.overlineField = value;
            }
        }
        
        /// <remarks/>
        public Strikethru_Type Strikethru {
            get {
                return this.strikethruField;
            }
            set {
                this.strikethruField = value;
            }
        }
        
        /// <remarks/>
        public Highlight_Type Highlight {
            get {
                return this.highlightField;
            }
            set {
                this.highlightField = value;
            }
        }
        
        /// <remarks/>
        public Perpendicular_Type Perpendicular {
            get {
                return this.perpendicularField;
            }
            set {
                this.perpendicularField = value;
            }
        }
        
        /// <remarks/>
        public DoubleStrikethrough_Type DoubleStrikethrough {
            get {
                return this.doubleStrikethroughField;
            }
            set {
                this.doubleStrikethroughField = value;
            }
        }
        
        /// <remarks/>
        public RTLText_Type RTLText {
            get {
                return this.rTLTextField;
            }
            set {
                this.rTLTextField = value;
            }
        }
        
        /// <remarks/>
        public UseVertical_Type UseVertical {
            get {
                return this.useVerticalField;
            }
            set {
                this.useVerticalField = value;
            }
        }
        
        /// <remarks/>
        public Letterspace_Type Letterspace {
            get {
                return this.letterspaceField;
            }
            set {
                this.letterspaceField = value;
            }
        }
        
        /// <remarks/>
        public ColorTrans_Type ColorTrans {
            get {
                return this.colorTransField;
            }
            set {
                this.colorTransField = value;
            }
        }
        
        /// <remarks/>
        public AsianFont_Type AsianFont {
            get {
                return this.asianFontField;
            }
            set {
                this.asianFontField = value;
            }
        }
        
        /// <remarks/>
        public ComplexScriptFont_Type ComplexScriptFont {
            get {
                return this.complexScriptFontField;
            }
            set {
                this.complexScriptFontField = value;
            }
        }
        
        /// <remarks/>
        public LocalizeFont_Type LocalizeFont {
            get {
                return this.localizeFontField;
            }
            set {
                this.localizeFontField = value;
            }
        }
        
        /// <remarks/>
        public ComplexScriptSize_Type ComplexScriptSize {
            get {
                return this.complexScriptSizeField;
            }
            set {
                this.complexScriptSizeField = value;
            }
        }
        
        /// <remarks/>
        public LangID_Type LangID {
            get {
                return this.langIDField;
            }
            set {
                this.langIDField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/visio/2003/core")]
    public class Data1_Type {
        
        private string valueField;

        /// <remarks/>
        [XmlTextAttribute()]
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
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/visio/2003/core")]
    public class Data2_Type {
        
        private string valueField;

        /// <remarks/>
        [XmlTextAttribute()]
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
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/visio/2003/core")]
    public class Data3_Type {
        
        private string valueField;

        /// <remarks/>
        [XmlTextAttribute()]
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
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/visio/2003/core")]
    public class ForeignData_Type {
        
        private string foreignTypeField;
        
        private ulong objectTypeField;
        
        private bool objectTypeFieldSpecified;
        
        private ISOBoolean showAsIconField;
        
        private bool showAsIconFieldSpecified;
        
        private float objectWidthField;
        
        private bool objectWidthFieldSpecified;
        
        private float objectHeightField;
        
        private bool objectHeightFieldSpecified;
        
        private ushort mappingModeField;
        
        private bool mappingModeFieldSpecified;
        
        private float extentXField;
        
        private bool extentXFieldSpecified;
        
        private float extentYField;
        
        private bool extentYFieldSpecified;
        
        private string compressionTypeField;
        
        private float compressionLevelField;
        
        private bool compressionLevelFieldSpecified;
        
        private string valueField;

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string ForeignType {
            get {
                return this.foreignTypeField;
            }
            set {
                this.foreignTypeField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public ulong ObjectType {
            get {
                return this.objectTypeField;
            }
            set {
                this.objectTypeField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool ObjectTypeSpecified {
            get {
                return this.objectTypeFieldSpecified;
            }
            set {
                this.objectTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public ISOBoolean ShowAsIcon {
            get {
                return this.showAsIconField;
            }
            set {
                this.showAsIconField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool ShowAsIconSpecified {
            get {
                return this.showAsIconFieldSpecified;
            }
            set {
                this.showAsIconFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public float ObjectWidth {
            get {
                return this.objectWidthField;
            }
            set {
                this.objectWidthField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool ObjectWidthSpecified {
            get {
                return this.objectWidthFieldSpecified;
            }
            set {
                this.objectWidthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public float ObjectHeight {
            get {
                return this.objectHeightField;
            }
            set {
                this.objectHeightField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool ObjectHeightSpecified {
            get {
                return this.objectHeightFieldSpecified;
            }
            set {
                this.objectHeightFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public ushort MappingMode {
            get {
                return this.mappingModeField;
            }
            set {
                this.mappingModeField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool MappingModeSpecified {
            get {
                return this.mappingModeFieldSpecified;
            }
            set {
                this.mappingModeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public float ExtentX {
            get {
                return this.extentXField;
            }
            set {
                this.extentXField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool ExtentXSpecified {
            get {
                return this.extentXFieldSpecified;
            }
            set {
                this.extentXFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public float ExtentY {
            get {
                return this.extentYField;
            }
            set {
                this.extentYField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool ExtentYSpecified {
            get {
                return this.extentYFieldSpecified;
            }
            set {
                this.extentYFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string CompressionType {
            get {
                return this.compressionTypeField;
            }
            set {
                this.compressionTypeField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public float CompressionLevel {
            get {
                return this.compressionLevelField;
            }
            set {
                this.compressionLevelField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool CompressionLevelSpecified {
            get {
                return this.compressionLevelFieldSpecified;
            }
            set {
                this.compressionLevelFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlTextAttribute()]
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
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/visio/2003/core")]
    [XmlIncludeAttribute(typeof(Geom_Type))]
    public class GeomSection_Type {
        
        private ulong ixField;
        
        private bool ixFieldSpecified;
        
        private ISOBoolean delField;
        
        private bool delFieldSpecified;

        /// <remarks/>
        [XmlAttributeAttribute()]
        public ulong IX {
            get {
                return this.ixField;
            }
            set {
                this.ixField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool IXSpecified {
            get {
                return this.ixFieldSpecified;
            }
            set {
                this.ixFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public ISOBoolean Del {
            get {
                return this.delField;
            }
            set {
                this.delField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool DelSpecified {
            get {
                return this.delFieldSpecified;
            }
            set {
                this.delFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/visio/2003/core")]
    public class Geom_Type : GeomSection_Type {
        
        private object[] itemsField;

        /// <remarks/>
        [XmlElementAttribute("NoShow", typeof(NoShow_Type))]
        [XmlElementAttribute("NoLine", typeof(NoLine_Type))]
        [XmlElementAttribute("SplineKnot", typeof(SplineKnot_Type))]
        [XmlElementAttribute("NURBSTo", typeof(NURBSTo_Type))]
        [XmlElementAttribute("ArcTo", typeof(ArcTo_Type))]
        [XmlElementAttribute("NoSnap", typeof(NoSnap_Type))]
        [XmlElementAttribute("PolylineTo", typeof(PolylineTo_Type))]
        [XmlElementAttribute("NoFill", typeof(NoFill_Type))]
        [XmlElementAttribute("SplineStart", typeof(SplineStart_Type))]
        [XmlElementAttribute("Ellipse", typeof(Ellipse_Type))]
        [XmlElementAttribute("EllipticalArcTo", typeof(EllipticalArcTo_Type))]
        [XmlElementAttribute("InfiniteLine", typeof(InfiniteLine_Type))]
        [XmlElementAttribute("LineTo", typeof(LineTo_Type))]
        [XmlElementAttribute("MoveTo", typeof(MoveTo_Type))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/visio/2003/core")]
    [XmlIncludeAttribute(typeof(SmartTagDef_Type))]
    [XmlIncludeAttribute(typeof(Hyperlink_Type))]
    [XmlIncludeAttribute(typeof(Prop_Type))]
    [XmlIncludeAttribute(typeof(User_Type))]
    public class NamedRow_Type {
        
        private string nameField;
        
        private string nameUField;
        
        private ISOBoolean delField;
        
        private bool delFieldSpecified;
        
        private ulong idField;
        
        private bool idFieldSpecified;

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string NameU {
            get {
                return this.nameUField;
            }
            set {
                this.nameUField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public ISOBoolean Del {
            get {
                return this.delField;
            }
            set {
                this.delField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool DelSpecified {
            get {
                return this.delFieldSpecified;
            }
            set {
                this.delFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public ulong ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool IDSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/visio/2003/core")]
    public class Hyperlink_Type : NamedRow_Type {
        
        private Cell_Type[] itemsField;

        /// <remarks/>
        [XmlElementAttribute("SortKey", typeof(SortKey_Type))]
        [XmlElementAttribute("SubAddress", typeof(SubAddress_Type))]
        [XmlElementAttribute("Address", typeof(Address_Type))]
        [XmlElementAttribute("Default", typeof(Default_Type))]
        [XmlElementAttribute("Description", typeof(Description_Type))]
        [XmlElementAttribute("ExtraInfo", typeof(ExtraInfo_Type))]
        [XmlElementAttribute("Frame", typeof(Frame_Type))]
        [XmlElementAttribute("Invisible", typeof(Invisible_Type))]
        [XmlElementAttribute("NewWindow", typeof(NewWindow_Type))]
        public Cell_Type[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/visio/2003/core")]
    public class SmartTagDef_Type : NamedRow_Type {
        
        private Cell_Type[] itemsField;

        /// <remarks/>
        [XmlElementAttribute("TagName", typeof(TagName_Type))]
        [XmlElementAttribute("X", typeof(X_Type))]
        [XmlElementAttribute("Disabled", typeof(Disabled_Type))]
        [XmlElementAttribute("DisplayMode", typeof(DisplayMode_Type))]
        [XmlElementAttribute("ButtonFace", typeof(ButtonFace_Type))]
        [XmlElementAttribute("Y", typeof(Y_Type))]
        [XmlElementAttribute("YJustify", typeof(YJustify_Type))]
        [XmlElementAttribute("XJustify", typeof(XJustify_Type))]
        [XmlElementAttribute("Description", typeof(Description_Type))]
        public Cell_Type[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/visio/2003/core")]
    public class Prop_Type : NamedRow_Type {
        
        private object[] itemsField;

        /// <remarks/>
        [XmlElementAttribute("Verify", typeof(Verify_Type))]
        [XmlElementAttribute("Invisible", typeof(Invisible_Type))]
        [XmlElementAttribute("Label", typeof(Label_Type))]
        [XmlElementAttribute("Value", typeof(Value_Type))]
        [XmlElementAttribute("Type", typeof(Type_Type))]
        [XmlElementAttribute("SortKey", typeof(SortKey_Type))]
        [XmlElementAttribute("Calendar", typeof(Calendar_Type))]
        [XmlElementAttribute("Format", typeof(Format_Type))]
        [XmlElementAttribute("LangID", typeof(LangID_Type))]
        [XmlElementAttribute("Prompt", typeof(Prompt_Type))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/visio/2003/core")]
    public class User_Type : NamedRow_Type {
        
        private object[] itemsField;

        /// <remarks/>
        [XmlElementAttribute("Prompt", typeof(Prompt_Type))]
        [XmlElementAttribute("Value", typeof(Value_Type))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/visio/2003/core")]
    [XmlIncludeAttribute(typeof(Text_Type))]
    public class TextCell_Type {
        
        private object[] itemsField;
        
        private string[] textField;

        /// <remarks/>
        [XmlElementAttribute("tp", typeof(tp_Type))]
        [XmlElementAttribute("cp", typeof(cp_Type))]
        [XmlElementAttribute("fld", typeof(fld_Type))]
        [XmlElementAttribute("pp", typeof(pp_Type))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [XmlTextAttribute()]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/visio/2003/core")]
    public class Text_Type : TextCell_Type {
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/visio/2003/core")]
    public class cp_Type {
        
        private ulong ixField;
        
        private bool ixFieldSpecified;

        /// <remarks/>
        [XmlAttributeAttribute()]
        public ulong IX {
            get {
                return this.ixField;
            }
            set {
                this.ixField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool IXSpecified {
            get {
                return this.ixFieldSpecified;
            }
            set {
                this.ixFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/visio/2003/core")]
    public class fld_Type {
        
        private ulong ixField;
        
        private bool ixFieldSpecified;
        
        private string valueField;

        /// <remarks/>
        [XmlAttributeAttribute()]
        public ulong IX {
            get {
                return this.ixField;
            }
            set {
                this.ixField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool IXSpecified {
            get {
                return this.ixFieldSpecified;
            }
            set {
                this.ixFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlTextAttribute()]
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
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/visio/2003/core")]
    public class pp_Type {
        
        private ulong ixField;
        
        private bool ixFieldSpecified;

        /// <remarks/>
        [XmlAttributeAttribute()]
        public ulong IX {
            get {
                return this.ixField;
            }
            set {
                this.ixField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool IXSpecified {
            get {
                return this.ixFieldSpecified;
            }
            set {
                this.ixFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/visio/2003/core")]
    public class tp_Type {
        
        private ulong ixField;
        
        private bool ixFieldSpecified;

        /// <remarks/>
        [XmlAttributeAttribute()]
        public ulong IX {
            get {
                return this.ixField;
            }
            set {
                this.ixField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool IXSpecified {
            get {
                return this.ixFieldSpecified;
            }
            set {
                this.ixFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/visio/2003/core")]
    public class Shape_Type : ShapeSheet_Type {
        
        private Shapes_Type[] items1Field;
        
        private ulong idField;
        
        private bool idFieldSpecified;
        
        private ISOBoolean delField;
        
        private bool delFieldSpecified;
        
        private ulong masterShapeField;
        
        private bool masterShapeFieldSpecified;
        
        private string uniqueIDField;
        
        private string nameField;
        
        private string nameUField;
        
        private ulong masterField;
        
        private bool masterFieldSpecified;
        
        private string typeField;

        /// <remarks/>
        [XmlElementAttribute("Shapes")]
        public Shapes_Type[] Items1 {
            get {
                return this.items1Field;
            }
            set {
                this.items1Field = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public ulong ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool IDSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public ISOBoolean Del {
            get {
                return this.delField;
            }
            set {
                this.delField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool DelSpecified {
            get {
                return this.delFieldSpecified;
            }
            set {
                this.delFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public ulong MasterShape {
            get {
                return this.masterShapeField;
            }
            set {
                this.masterShapeField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool MasterShapeSpecified {
            get {
                return this.masterShapeFieldSpecified;
            }
            set {
                this.masterShapeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string UniqueID {
            get {
                return this.uniqueIDField;
            }
            set {
                this.uniqueIDField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string NameU {
            get {
                return this.nameUField;
            }
            set {
                this.nameUField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public ulong Master {
            get {
                return this.masterField;
            }
            set {
                this.masterField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool MasterSpecified {
            get {
                return this.masterFieldSpecified;
            }
            set {
                this.masterFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/visio/2003/core")]
    public class Shapes_Type {
        
        private Shape_Type[] shapeField;

        /// <remarks/>
        [XmlElementAttribute("Shape")]
        public Shape_Type[] Shape {
            get {
                return this.shapeField;
            }
            set {
                this.shapeField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/visio/2003/core")]
    public class DocumentSheet_Type : ShapeSheet_Type {
        
        private string nameField;
        
        private string nameUField;
        
        private string uniqueIDField;

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string NameU {
            get {
                return this.nameUField;
            }
            set {
                this.nameUField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string UniqueID {
            get {
                return this.uniqueIDField;
            }
            set {
                this.uniqueIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/visio/2003/core")]
    public class StyleSheet_Type : ShapeSheet_Type {
        
        private ulong idField;
        
        private bool idFieldSpecified;
        
        private string nameField;
        
        private string nameUField;

        /// <remarks/>
        [XmlAttributeAttribute()]
        public ulong ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool IDSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string NameU {
            get {
                return this.nameUField;
            }
            set {
                this.nameUField = value;
            }
        }
    }
}
