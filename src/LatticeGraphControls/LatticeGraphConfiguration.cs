/*
 * Holds the drawing defaults for a lattice graph and builds new shapes from them. GetDefaultNode,
 * GetDefaultLine and the note methods each create a fresh object, copy a stored prototype onto it
 * with CloneTo, and then set its location, owner and text. DescriptionType picks a preset
 * formatting string from a table, while assigning FormattingString directly switches the type to
 * Custom. UpdateLineNote adds or removes line notes according to ShowLineNotes, and concept note
 * text comes from the node's concept through FormattingString and the two "new only" flags. Of all
 * the setters, only Snap raises ParametersChanged.
 */
using System;
using System.Xml.Serialization;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace LatticeGraphControls
{
	[Serializable]
	public class LatticeGraphConfiguration
	{
		public delegate void ConfigChangedEventHandler(
			LatticeGraphConfiguration configuration,
			string whatChanged,
			object changedObject);
		
		/// <summary>
		/// Preset table indexed by the integer value of DescriptionType; the constructor fills
		/// entries 0 to 11 and leaves the rest null.
		/// </summary>
		private string[] formatingStrings = new string[30];
		private CircleNode   defaultConceptNode = new CircleNode(new Point(0, 0), 10);
		private BaseLine	defaultLine = new BaseLine(new CircleNode(new Point(0, 0), 0),  new CircleNode(new Point(0, 0), 0));
		private DescriptionType descriptionType = DescriptionType.oNames_aNames;
		private BaseNote defaultConceptNote = new BaseNote(new Point(0, 0), null, "");
		private Color navigationFillColor = Color.BlueViolet;
		private Color navigationFontColor = Color.White;
		private NavigationText navigationText;
		private SmoothingMode smoothingMode = SmoothingMode.HighQuality;
		private string formattingString;
		private BaseNote defaultLineNote = new BaseNote(new Point(0, 0), null);
		private bool showLineNotes = true;
		private ConfigChangedEventHandler configChangedEvent;
		private GenerationParameters generationParameters = new GenerationParameters();
		private Point snap = new Point(10, 10);
		
		public LatticeGraphConfiguration()
		{
			formatingStrings[0] = "Custom";
			formatingStrings[1] = "{oIDs,aIDs}";
			formatingStrings[2] = "oIDs:";
			formatingStrings[3] = ":aIDs";
			formatingStrings[4] = "conceptID";
			formatingStrings[5] = "{oNames,aNames}";
			formatingStrings[6] = "oNames:";
			formatingStrings[7] = ":aNames";
			formatingStrings[8] = "{oIDs,aCount}";
			formatingStrings[9] = "{oNames,aCount}";
			formatingStrings[10] = "{oCount,aIDs}";
			formatingStrings[11] = "{oCount,aNames}";
			// This has to run after the table is filled, because it looks up the initial
			// descriptionType in that table.
			formattingString = GetFormattingString();
			// Sets Opacity on the prototype, so every note GetDefaultNote clones from it starts
			// with this opacity.
			DefaultLineNote.Opacity = 210;
		}

		private string GetFormattingString()
		{
			// The enum value is cast straight to an array index, so the enum order must match the
			// table order.
			return formatingStrings[(int)this.descriptionType];
		}

		public DescriptionType DescriptionType
		{
			get { return this.descriptionType; }
			set
			{ 
				this.descriptionType = value;
				// Moving back to a preset replaces any custom string assigned earlier.
				this.formattingString = GetFormattingString();
			}
		}
		public NavigationText  NavigationText
		{
			get { return this.navigationText; }
			set { this.navigationText = value; }
		}
		public SmoothingMode SmoothingMode 
		{
			get { return this.smoothingMode; }
			set { this.smoothingMode = value; }
		}
		public Color NavigationFillColor
		{
			get { return this.navigationFillColor; }
			set { this.navigationFillColor = value; }
		}
		public Color NavigationFontColor
		{
			get { return this.navigationFontColor; }
			set { this.navigationFontColor = value; }
		}
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public CircleNode DefaultConceptNode
		{
			get { return this.defaultConceptNode;}
			set
			{
				this.defaultConceptNode = value;
			}
		}
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public BaseNote DefaultConceptNote
		{
			get { return this.defaultConceptNote; }
			set { this.defaultConceptNote = value; }
		}
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public BaseNote DefaultLineNote
		{
			get { return this.defaultLineNote; }
			set { this.defaultLineNote = value; }
		}
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public BaseLine DefaultLine
		{
			get { 
				return  this.defaultLine; 
			}
			set
			{ 
				this.defaultLine = value;
			}
		}

		/// <summary>
		/// Subscribing and unsubscribing lock this instance, so two threads changing handlers at
		/// once cannot lose one.
		/// </summary>
		public event ConfigChangedEventHandler ParametersChanged
		{
			add 
			{
				lock(this)
				{
					this.configChangedEvent += value;
				}
			}

			remove
			{
				lock(this)
				{
					this.configChangedEvent -= value;
				}
			}
		}
		public Point Snap
		{
			get { return this.snap; }
			set
			{ 
				this.snap = value;
				// With no subscribers the delegate is null and nothing is raised; otherwise
				// handlers receive the tag "snap" and the new point.
				if(this.configChangedEvent != null)
				{
					this.configChangedEvent(this, "snap", this.snap);
				}
			}
		}
		public string FormattingString
		{
			get { return this.formattingString;}
			set
			{ 
				this.formattingString = value; 
				// The custom string is kept until DescriptionType is assigned again, which
				// replaces it with a preset.
				this.descriptionType= DescriptionType.Custom;
			}
		}
		public BaseNode GetDefaultNode(Point location)
		{
			BaseNode node = DefaultConceptNode;
			BaseNode newNode = null;
			// Builds an empty node of the prototype's shape with its diameter, so CloneTo copies
			// the remaining settings onto the matching type.
			switch(node.NodeType)
			{
				case NodeType.CircleNode:
					newNode = new CircleNode(location, node.Diameter);
					break;
				case NodeType.SquareNode:
					newNode = new SquareNode(location, node.Diameter);
					break;
				case NodeType.TriangleNode:
					newNode = new TriangleNode(location, node.Diameter);
					break;
			}
			newNode = (BaseNode)node.CloneTo(newNode);
			// Location is set after CloneTo so the requested point wins over anything copied from
			// the prototype.
			newNode.Location = location;
			return newNode;
		}
		/// <summary>
		/// Returns default line between nodes.
		/// </summary>

		public BaseLine GetDefaultLine(BaseNode nodeAncestor, BaseNode nodeSuccessor)
		{
			BaseLine defaultLine = DefaultLine;
			BaseLine line = new BaseLine(nodeAncestor, nodeSuccessor);
			// Style comes from DefaultLine, while the end nodes stay the ones passed in.
			line = (BaseLine)defaultLine.CloneTo(line);
			// Adds a note or removes it according to ShowLineNotes.
			line = UpdateLineNote(line);
			return line;
		}

		internal BaseLine UpdateLineNote(BaseLine line)
		{
			if(this.ShowLineNotes)
			{
				if(line.LineNote != null)
				{
					// An existing note is returned untouched, so its text is not refreshed when
					// attributes change.
					return line;
				}
				else
				{
					BaseNote note = 
						GetDefaultNote(new Point(0, 0), line, line.GetAddedAttributeDescription()); 
					if(note != null)
					{
						note.NoteType = NoteType.LineNote;
					}
					line.LineNote = note;
				}
			}
			else
			{
				// Hiding line notes drops the note objects entirely; turning notes back on builds
				// new ones from DefaultLineNote.
				line.LineNote = null;
			}
			return line;
		}

		public BaseNote GetDefaultNote(Point location, BaseShape owner, string text)
		{
			// Both line notes and any other generic note use DefaultLineNote as their prototype.
			BaseNote defaultNote =  DefaultLineNote;

			BaseNote note = new BaseNote(location, null);
			note = (BaseNote)defaultNote.CloneTo(note);
			// The requested point is passed through Utils.Snap together with the Snap setting.
			note.Location = Utils.Snap(Snap, location);
			note.Owner = owner;
			note.Text = text;
			return note;
		}

		public BaseNote UpdateConceptNote(Point location, BaseNode node)
		{
			BaseNote defaultNote =  DefaultConceptNote;
			BaseNote note = null;
			string text = node.Concept.GetDescription(FormattingString, 
				NewAttributesOnly, NewObjectsOnly);
			// An empty description removes the node's note and returns null, so no blank note is
			// drawn.
			if (String.IsNullOrEmpty(text))
			{
				node.DescriptionNote = null;
				return null;
			}
			// An existing note is reused and only its text changes; a new note is cloned from
			// DefaultConceptNote only when the node has none.
			note = node.DescriptionNote;
			if (note == null)
			{
				note = new BaseNote(location, null, "");
				note = (BaseNote)defaultNote.CloneTo(note);
				note.Location = Utils.Snap(Snap, location);
				note.NoteType = NoteType.ConceptNote;
				note.Owner = node;
			}
			note.Text = text;
			return note;
		}
		/// <summary>
		/// Passed to GetDescription together with newObjectsOnly to filter what goes into concept
		/// note text.
		/// </summary>
		private bool newAttributesOnly;

		private bool newObjectsOnly;

		public bool NewAttributesOnly
		{
			get {return this.newAttributesOnly;}
			set
			{
				this.newAttributesOnly = value;
			}
		}

		public bool NewObjectsOnly
		{
			get {return this.newObjectsOnly;}
			set
			{
				this.newObjectsOnly = value;
			}
		}


		public bool ShowLineNotes
		{
			get
			{
				return this.showLineNotes;
			}
			set
			{
				this.showLineNotes = value;
			}
		}
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public GenerationParameters GenerationParameters
		{
			get
			{
				return generationParameters;
			}
			set
			{
				generationParameters = value;
			}
		}
	}
}
