/*
 * Edits a team's formation file on screen and writes it back. LoadFormationFile reads the file
 * into a CFormationFile, and ToPanel copies the roles and settings into the left-hand controls and
 * one CFormation's ten outfield positions onto the player icons on the field panel. Which
 * CFormation is shown depends on the offensive/defensive/special group and on the ball zone
 * clicked on the field; ComputeActiveFormationIndex turns these into m_ActiveFormationIndex.
 * Dragging, nudging, mirroring or pasting moves the icons, and FromPanel then converts the icons
 * back into that CFormation with XFormation/YFormation, so Save only has to copy the left-hand
 * controls before writing. An opponent file can also be loaded and is drawn turned half a circle
 * on the same field.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Resources;

namespace IxlaVan
{
	/// <summary>
	/// Formation Editor
	/// </summary>
	public partial class FormTM : System.Windows.Forms.Form
	{
		private MainMenu mainMenu;
		private MenuItem menuFile;
		private ErrorProvider errorProvider;
		private ToolTip toolTip;
		private HelpProvider helpProvider;
		private OpenFileDialog openFileDialog;
		private MenuItem menuOpen;
		private Panel panelLeft;
		private Label labelBasicForm;
		private ComboBox comboBasicForm;
		private Label labelExpulsion;
		private TextBox textExpulsion;
		private Label labelNPlayers;
		private NumericUpDown numericNPlayers;
		private Label labelPositions;
		private DomainUpDown domainPos2;
		private DomainUpDown domainPos3;
		private DomainUpDown domainPos4;
		private DomainUpDown domainPos5;
		private DomainUpDown domainPos6;
		private DomainUpDown domainPos7;
		private DomainUpDown domainPos8;
		private DomainUpDown domainPos9;
		private DomainUpDown domainPos10;
		private DomainUpDown domainPos11;
		private DomainUpDown domainOffDefSpec;
		private DomainUpDown domainSpecial;
		private Panel panelField;
		private System.Windows.Forms.PictureBox pictureP2;
		private System.Windows.Forms.PictureBox pictureP3;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Top-left pixel position of each outfield icon on the field panel; index 0 is pictureP2
		/// and index 9 is pictureP11, the same order as CFormation.X/Y and the Roles array.
		/// </summary>
		private Point[] m_PlayerLocation = new Point[10];
		/// <summary>
		/// Positions at the start of a run animation, used with m_PlayerDX/DY to place the
		/// in-between frames held in m_PlayerRunLoc.
		/// </summary>
		private Point[] m_PlayerStart = new Point[10];
		private Point[] m_PlayerRunLoc = new Point[10];
		/// <summary>
		/// Per-frame step of each player's run, being the total pixel distance divided by the 30
		/// frames of the animation.
		/// </summary>
		private double[] m_PlayerDX = new double[10];
		private double[] m_PlayerDY = new double[10];
		/// <summary>
		/// Opponent icon positions, already turned half a circle into panel space (224 - x, 324 -
		/// y), with the same index order as the team's own players.
		/// </summary>
		private Point[] m_RivalLocation = new Point[10];
		private Point[] m_RivalStart = new Point[10];
		private Point[] m_RivalRunLoc = new Point[10];
		private double[] m_RivalDX = new double[10];
		private double[] m_RivalDY = new double[10];
		/// <summary>
		/// Icon picked up by the first left click of a drag; only meaningful while
		/// m_MovingPlayerIndex is not -1.
		/// </summary>
		private PictureBox m_MovingPicture;
		private System.Windows.Forms.PictureBox pictureP11;
		private System.Windows.Forms.PictureBox pictureP10;
		private System.Windows.Forms.PictureBox pictureP9;
		private System.Windows.Forms.PictureBox pictureP8;
		private System.Windows.Forms.PictureBox pictureP7;
		private System.Windows.Forms.PictureBox pictureP6;
		private System.Windows.Forms.PictureBox pictureP5;
		private System.Windows.Forms.PictureBox pictureP4;
		private System.Windows.Forms.PictureBox pictureBox1;
		/// <summary>
		/// Mirror table: entry i is the index of the player whose reflected position player i
		/// takes; filled by DefineMirrorTable from the basic formation and player count.
		/// </summary>
		private int[] m_MirrorPlayer = new int[10];
		private MenuItem menuSave;
		private MenuItem menuSaveAs;
		private MenuItem menuClose;
		private MenuItem menuExit;
		/// <summary>
		/// True for each player icon that is selected; a selected icon shows its highlight image
		/// and moves with the drag leader or the arrow buttons.
		/// </summary>
		private bool[] m_PlayerSelectionFlag = new bool[10];
		/// <summary>
		/// Index of the player being dragged, or -1 when no drag is in progress; every mouse-move
		/// handler checks it first.
		/// </summary>
		private int m_MovingPlayerIndex;
		/// <summary>
		/// The file being edited; its Formations array is indexed by m_ActiveFormationIndex (0-9
		/// special, 10-34 offensive, 35-59 defensive).
		/// </summary>
		private CFormationFile m_FormationFile;
		/// <summary>
		/// Opponent file, read only to draw the opponent icons when Show Opponent is checked.
		/// </summary>
		private CFormationFile m_RivalFormationFile;
		/// <summary>
		/// Formation group, matching domainOffDefSpec's index: 0 offensive, 1 defensive, 2 special.
		/// </summary>
		private int m_FormationGroup;
		/// <summary>
		/// Ball zone 0-24 on a 5 by 5 grid, computed as row * 5 + column with both counted from the
		/// bottom-right corner of the panel; 12 is the centre.
		/// </summary>
		private int m_BallPosition;
		/// <summary>
		/// Top-left corner of the ball icon, being the click point less 8 so the 16-pixel icon sits
		/// centred on it.
		/// </summary>
		private Point m_BallLocation;
		/// <summary>
		/// Special formation slot; domainSpecial items 0 and 1 give slots 0 and 1, and item 2 gives
		/// slot 8.
		/// </summary>
		private int m_SpecialFormation;
		/// <summary>
		/// Index into Formations of the formation now shown and edited; recomputed by
		/// ComputeActiveFormationIndex whenever the group, ball zone or special slot changes.
		/// </summary>
		private int m_ActiveFormationIndex;
		/// <summary>
		/// Positions held by the copy button; it is only pasted once m_CopyFormationFlag is true.
		/// </summary>
		private CFormation m_CopyFormation;
		private bool m_CopyFormationFlag;
		private Panel panelMiddle;
		/// <summary>
		/// Set once a file has loaded and cleared by Close.
		/// </summary>
		private bool m_OpenFileFlag;
		private bool m_RivalFileFlag;
		private SaveFileDialog saveFileDialog;
		/// <summary>
		/// Stream for the file being read or written; each load or save opens a new one and closes
		/// it before returning.
		/// </summary>
		private FileStream m_FileStream;
		private FileStream m_RivalFileStream;
		private string m_FileName;
		private string m_RivalFileName;
		private MenuItem menuHelp;
		private MenuItem menuAbout;
		private Label labelMentality;
		private DomainUpDown domainMentality;
		private Label labelFormatioSet;
		private Button buttonCopy;
		private Button buttonPaste;
		private Button buttonLeft;
		private Button buttonUp;
		private Button buttonDown;
		private Button buttonRight;
		private MenuItem menuHelpFile;
		private Button buttonMirror;
		private System.Windows.Forms.PictureBox pictureR11;
		private System.Windows.Forms.PictureBox pictureR10;
		private System.Windows.Forms.PictureBox pictureR9;
		private System.Windows.Forms.PictureBox pictureR8;
		private System.Windows.Forms.PictureBox pictureR7;
		private System.Windows.Forms.PictureBox pictureR6;
		private System.Windows.Forms.PictureBox pictureR5;
		private System.Windows.Forms.PictureBox pictureR4;
		private System.Windows.Forms.PictureBox pictureR3;
		private System.Windows.Forms.PictureBox pictureR2;
		/// <summary>
		/// Used at run time to reload the player icon images when players are selected or
		/// deselected.
		/// </summary>
		private System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormTM));
		private MenuItem menuLoad;
		private CheckBox checkRival;
		private System.Windows.Forms.PictureBox pictureBall;
		private MenuItem menuInGame;
		private MenuItem menuImportFifa;
		private MenuItem menuRestoreFifa;
		private Label labelField;
		/// <summary>
		/// Starts with no file: the panels stay disabled until Open succeeds.
		/// </summary>
		public FormTM()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Both file objects exist before InitializeVariables so later handlers can index their
			// Formations arrays.
			m_FormationFile = new CFormationFile() ;
			m_RivalFormationFile = new CFormationFile() ;
			m_OpenFileFlag = false ;
			m_RivalFileFlag = false ;
			// Puts the ball in the centre zone, sets the offensive group, clears the selection and
			// empties the copy buffer.
			InitializeVariables() ;
			

		}

		/// <summary>
		/// Opens the given file at start-up; used when the program is run with a file argument.
		/// </summary>
		public FormTM(string fileName)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The In Game import and restore menus are turned off in this mode.
			menuInGame.Enabled = false;
			menuImportFifa.Enabled = false;
			menuRestoreFifa.Enabled = false;
			m_FormationFile = new CFormationFile() ;
			m_RivalFormationFile = new CFormationFile() ;
			m_OpenFileFlag = false ;
			m_RivalFileFlag = false ;
			InitializeVariables() ;
			// LoadFormationFile reads the name from this field, so it must be set first.
			m_FileName = fileName;
			LoadFormationFile();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormTM));
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.menuFile = new System.Windows.Forms.MenuItem();
			this.menuOpen = new System.Windows.Forms.MenuItem();
			this.menuSave = new System.Windows.Forms.MenuItem();
			this.menuSaveAs = new System.Windows.Forms.MenuItem();
			this.menuClose = new System.Windows.Forms.MenuItem();
			this.menuLoad = new System.Windows.Forms.MenuItem();
			this.menuExit = new System.Windows.Forms.MenuItem();
			this.menuInGame = new System.Windows.Forms.MenuItem();
			this.menuImportFifa = new System.Windows.Forms.MenuItem();
			this.menuRestoreFifa = new System.Windows.Forms.MenuItem();
			this.menuHelp = new System.Windows.Forms.MenuItem();
			this.menuHelpFile = new System.Windows.Forms.MenuItem();
			this.menuAbout = new System.Windows.Forms.MenuItem();
			this.errorProvider = new System.Windows.Forms.ErrorProvider();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.labelPositions = new System.Windows.Forms.Label();
			this.labelNPlayers = new System.Windows.Forms.Label();
			this.labelExpulsion = new System.Windows.Forms.Label();
			this.labelBasicForm = new System.Windows.Forms.Label();
			this.domainSpecial = new System.Windows.Forms.DomainUpDown();
			this.domainOffDefSpec = new System.Windows.Forms.DomainUpDown();
			this.labelMentality = new System.Windows.Forms.Label();
			this.domainMentality = new System.Windows.Forms.DomainUpDown();
			this.labelFormatioSet = new System.Windows.Forms.Label();
			this.buttonCopy = new System.Windows.Forms.Button();
			this.buttonPaste = new System.Windows.Forms.Button();
			this.buttonLeft = new System.Windows.Forms.Button();
			this.buttonUp = new System.Windows.Forms.Button();
			this.buttonDown = new System.Windows.Forms.Button();
			this.buttonRight = new System.Windows.Forms.Button();
			this.buttonMirror = new System.Windows.Forms.Button();
			this.labelField = new System.Windows.Forms.Label();
			this.checkRival = new System.Windows.Forms.CheckBox();
			this.panelField = new System.Windows.Forms.Panel();
			this.pictureBall = new System.Windows.Forms.PictureBox();
			this.pictureR11 = new System.Windows.Forms.PictureBox();
			this.pictureR10 = new System.Windows.Forms.PictureBox();
			this.pictureR9 = new System.Windows.Forms.PictureBox();
			this.pictureR8 = new System.Windows.Forms.PictureBox();
			this.pictureR7 = new System.Windows.Forms.PictureBox();
			this.pictureR6 = new System.Windows.Forms.PictureBox();
			this.pictureR5 = new System.Windows.Forms.PictureBox();
			this.pictureR4 = new System.Windows.Forms.PictureBox();
			this.pictureR3 = new System.Windows.Forms.PictureBox();
			this.pictureR2 = new System.Windows.Forms.PictureBox();
			this.pictureP11 = new System.Windows.Forms.PictureBox();
			this.pictureP10 = new System.Windows.Forms.PictureBox();
			this.pictureP9 = new System.Windows.Forms.PictureBox();
			this.pictureP8 = new System.Windows.Forms.PictureBox();
			this.pictureP7 = new System.Windows.Forms.PictureBox();
			this.pictureP6 = new System.Windows.Forms.PictureBox();
			this.pictureP5 = new System.Windows.Forms.PictureBox();
			this.pictureP4 = new System.Windows.Forms.PictureBox();
			this.pictureP3 = new System.Windows.Forms.PictureBox();
			this.pictureP2 = new System.Windows.Forms.PictureBox();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.panelLeft = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.domainPos11 = new System.Windows.Forms.DomainUpDown();
			this.domainPos10 = new System.Windows.Forms.DomainUpDown();
			this.domainPos9 = new System.Windows.Forms.DomainUpDown();
			this.domainPos8 = new System.Windows.Forms.DomainUpDown();
			this.domainPos7 = new System.Windows.Forms.DomainUpDown();
			this.domainPos6 = new System.Windows.Forms.DomainUpDown();
			this.domainPos5 = new System.Windows.Forms.DomainUpDown();
			this.domainPos4 = new System.Windows.Forms.DomainUpDown();
			this.domainPos3 = new System.Windows.Forms.DomainUpDown();
			this.domainPos2 = new System.Windows.Forms.DomainUpDown();
			this.numericNPlayers = new System.Windows.Forms.NumericUpDown();
			this.textExpulsion = new System.Windows.Forms.TextBox();
			this.comboBasicForm = new System.Windows.Forms.ComboBox();
			this.panelMiddle = new System.Windows.Forms.Panel();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.panelField.SuspendLayout();
			this.panelLeft.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericNPlayers)).BeginInit();
			this.panelMiddle.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuFile,
																					 this.menuInGame,
																					 this.menuHelp});
			// 
			// menuFile
			// 
			this.menuFile.Index = 0;
			this.menuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuOpen,
																					 this.menuSave,
																					 this.menuSaveAs,
																					 this.menuClose,
																					 this.menuLoad,
																					 this.menuExit});
			this.menuFile.Text = "File";
			// 
			// menuOpen
			// 
			this.menuOpen.Index = 0;
			this.menuOpen.Text = "Open";
			this.menuOpen.Click += new System.EventHandler(this.menuOpen_Click);
			// 
			// menuSave
			// 
			this.menuSave.Enabled = false;
			this.menuSave.Index = 1;
			this.menuSave.Text = "Save";
			this.menuSave.Click += new System.EventHandler(this.menuSave_Click);
			// 
			// menuSaveAs
			// 
			this.menuSaveAs.Enabled = false;
			this.menuSaveAs.Index = 2;
			this.menuSaveAs.Text = "Save As";
			this.menuSaveAs.Click += new System.EventHandler(this.menuSaveAs_Click);
			// 
			// menuClose
			// 
			this.menuClose.Enabled = false;
			this.menuClose.Index = 3;
			this.menuClose.Text = "Close";
			this.menuClose.Click += new System.EventHandler(this.menuClose_Click);
			// 
			// menuLoad
			// 
			this.menuLoad.Enabled = false;
			this.menuLoad.Index = 4;
			this.menuLoad.Text = "Load Opponent";
			this.menuLoad.Click += new System.EventHandler(this.menuLoad_Click);
			// 
			// menuExit
			// 
			this.menuExit.Index = 5;
			this.menuExit.Text = "Exit";
			this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
			// 
			// menuInGame
			// 
			this.menuInGame.Index = 1;
			this.menuInGame.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuImportFifa,
																					   this.menuRestoreFifa});
			this.menuInGame.Text = "In Game";
			// 
			// menuImportFifa
			// 
			this.menuImportFifa.Index = 0;
			this.menuImportFifa.Text = "Import";
			this.menuImportFifa.Click += new System.EventHandler(this.menuImportFifa_Click);
			// 
			// menuRestoreFifa
			// 
			this.menuRestoreFifa.Index = 1;
			this.menuRestoreFifa.Text = "Restore";
			this.menuRestoreFifa.Click += new System.EventHandler(this.menuRestoreFifa_Click);
			// 
			// menuHelp
			// 
			this.menuHelp.Index = 2;
			this.menuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuHelpFile,
																					 this.menuAbout});
			this.menuHelp.Text = "Help";
			// 
			// menuHelpFile
			// 
			this.menuHelpFile.Index = 0;
			this.menuHelpFile.Text = "Help";
			this.menuHelpFile.Click += new System.EventHandler(this.menuHelpFile_Click);
			// 
			// menuAbout
			// 
			this.menuAbout.Index = 1;
			this.menuAbout.Text = "About";
			this.menuAbout.Click += new System.EventHandler(this.menuAbout_Click);
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// toolTip
			// 
			this.toolTip.AutoPopDelay = 5000;
			this.toolTip.InitialDelay = 500;
			this.toolTip.ReshowDelay = 500;
			// 
			// labelPositions
			// 
			this.labelPositions.Location = new System.Drawing.Point(64, 112);
			this.labelPositions.Name = "labelPositions";
			this.labelPositions.Size = new System.Drawing.Size(128, 23);
			this.labelPositions.TabIndex = 6;
			this.labelPositions.Text = "Player\'s Roles";
			this.labelPositions.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.toolTip.SetToolTip(this.labelPositions, "Select the role of each player");
			// 
			// labelNPlayers
			// 
			this.labelNPlayers.Location = new System.Drawing.Point(0, 88);
			this.labelNPlayers.Name = "labelNPlayers";
			this.labelNPlayers.Size = new System.Drawing.Size(128, 23);
			this.labelNPlayers.TabIndex = 4;
			this.labelNPlayers.Text = "Number of Players";
			this.labelNPlayers.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip.SetToolTip(this.labelNPlayers, "Number of player (do not count the goalkeeper)");
			// 
			// labelExpulsion
			// 
			this.labelExpulsion.Location = new System.Drawing.Point(0, 32);
			this.labelExpulsion.Name = "labelExpulsion";
			this.labelExpulsion.Size = new System.Drawing.Size(128, 23);
			this.labelExpulsion.TabIndex = 2;
			this.labelExpulsion.Text = "After expulsion ";
			this.labelExpulsion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip.SetToolTip(this.labelExpulsion, "After an expulsion switch to this formation");
			// 
			// labelBasicForm
			// 
			this.helpProvider.SetHelpString(this.labelBasicForm, "This is an Help");
			this.labelBasicForm.Location = new System.Drawing.Point(0, 8);
			this.labelBasicForm.Name = "labelBasicForm";
			this.helpProvider.SetShowHelp(this.labelBasicForm, true);
			this.labelBasicForm.Size = new System.Drawing.Size(128, 23);
			this.labelBasicForm.TabIndex = 0;
			this.labelBasicForm.Text = "Basic Formation";
			this.labelBasicForm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip.SetToolTip(this.labelBasicForm, "The starting formation with 11 players");
			// 
			// domainSpecial
			// 
			this.domainSpecial.Cursor = System.Windows.Forms.Cursors.Hand;
			this.domainSpecial.Enabled = false;
			this.domainSpecial.Items.Add("Off .Kick Off");
			this.domainSpecial.Items.Add("Def. Kick Off");
			this.domainSpecial.Items.Add("GUI appearance");
			this.domainSpecial.Location = new System.Drawing.Point(8, 56);
			this.domainSpecial.Name = "domainSpecial";
			this.domainSpecial.SelectedIndex = 0;
			this.domainSpecial.TabIndex = 1;
			this.domainSpecial.Text = "Off .Kick Off";
			this.domainSpecial.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip.SetToolTip(this.domainSpecial, "Select the special formation to show");
			this.domainSpecial.SelectedItemChanged += new System.EventHandler(this.domainSpecial_SelectedItemChanged);
			// 
			// domainOffDefSpec
			// 
			this.domainOffDefSpec.Cursor = System.Windows.Forms.Cursors.Hand;
			this.domainOffDefSpec.Items.Add("Offensive");
			this.domainOffDefSpec.Items.Add("Defensive");
			this.domainOffDefSpec.Items.Add("Special");
			this.domainOffDefSpec.Location = new System.Drawing.Point(8, 32);
			this.domainOffDefSpec.Name = "domainOffDefSpec";
			this.domainOffDefSpec.SelectedIndex = 0;
			this.domainOffDefSpec.TabIndex = 0;
			this.domainOffDefSpec.Text = "Offensive";
			this.domainOffDefSpec.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip.SetToolTip(this.domainOffDefSpec, "Choose if to see the defensive, offensive or special formations.");
			this.domainOffDefSpec.SelectedItemChanged += new System.EventHandler(this.domainOffDefSpec_SelectedItemChanged);
			// 
			// labelMentality
			// 
			this.labelMentality.Location = new System.Drawing.Point(0, 56);
			this.labelMentality.Name = "labelMentality";
			this.labelMentality.Size = new System.Drawing.Size(128, 23);
			this.labelMentality.TabIndex = 18;
			this.labelMentality.Text = "Mentality";
			this.labelMentality.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip.SetToolTip(this.labelMentality, "Formation used with this mentality");
			// 
			// domainMentality
			// 
			this.domainMentality.Cursor = System.Windows.Forms.Cursors.No;
			this.domainMentality.Items.Add("Defend");
			this.domainMentality.Items.Add("Neutral");
			this.domainMentality.Items.Add("Attack");
			this.domainMentality.Items.Add("After Expulsion");
			this.domainMentality.Location = new System.Drawing.Point(128, 56);
			this.domainMentality.Name = "domainMentality";
			this.domainMentality.TabIndex = 19;
			this.domainMentality.Text = "[Select]";
			this.domainMentality.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip.SetToolTip(this.domainMentality, "Choose if to see the defensive, offensive or special formations.");
			// 
			// labelFormatioSet
			// 
			this.labelFormatioSet.Location = new System.Drawing.Point(24, 8);
			this.labelFormatioSet.Name = "labelFormatioSet";
			this.labelFormatioSet.Size = new System.Drawing.Size(96, 16);
			this.labelFormatioSet.TabIndex = 31;
			this.labelFormatioSet.Text = "Formation Set";
			this.labelFormatioSet.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.toolTip.SetToolTip(this.labelFormatioSet, "Select the formation to edit");
			// 
			// buttonCopy
			// 
			this.buttonCopy.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonCopy.Location = new System.Drawing.Point(32, 120);
			this.buttonCopy.Name = "buttonCopy";
			this.buttonCopy.Size = new System.Drawing.Size(72, 23);
			this.buttonCopy.TabIndex = 32;
			this.buttonCopy.Text = "copy";
			this.toolTip.SetToolTip(this.buttonCopy, "Click to copy the current formation");
			this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
			// 
			// buttonPaste
			// 
			this.buttonPaste.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonPaste.Location = new System.Drawing.Point(32, 160);
			this.buttonPaste.Name = "buttonPaste";
			this.buttonPaste.Size = new System.Drawing.Size(72, 23);
			this.buttonPaste.TabIndex = 33;
			this.buttonPaste.Text = "paste";
			this.toolTip.SetToolTip(this.buttonPaste, "Click to paste a previous copied formation");
			this.buttonPaste.Click += new System.EventHandler(this.buttonPaste_Click);
			// 
			// buttonLeft
			// 
			this.buttonLeft.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonLeft.Font = new System.Drawing.Font("Wingdings 3", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(2)));
			this.buttonLeft.Location = new System.Drawing.Point(32, 264);
			this.buttonLeft.Name = "buttonLeft";
			this.buttonLeft.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.buttonLeft.Size = new System.Drawing.Size(24, 23);
			this.buttonLeft.TabIndex = 34;
			this.buttonLeft.Text = "v";
			this.toolTip.SetToolTip(this.buttonLeft, "Move the players to the left");
			this.buttonLeft.Click += new System.EventHandler(this.buttonLeft_Click);
			// 
			// buttonUp
			// 
			this.buttonUp.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonUp.Font = new System.Drawing.Font("Wingdings 3", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(2)));
			this.buttonUp.Location = new System.Drawing.Point(56, 240);
			this.buttonUp.Name = "buttonUp";
			this.buttonUp.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.buttonUp.Size = new System.Drawing.Size(24, 23);
			this.buttonUp.TabIndex = 35;
			this.buttonUp.Text = "r";
			this.toolTip.SetToolTip(this.buttonUp, "Move the players ahead");
			this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
			// 
			// buttonDown
			// 
			this.buttonDown.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonDown.Font = new System.Drawing.Font("Wingdings 3", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(2)));
			this.buttonDown.Location = new System.Drawing.Point(56, 288);
			this.buttonDown.Name = "buttonDown";
			this.buttonDown.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.buttonDown.Size = new System.Drawing.Size(24, 23);
			this.buttonDown.TabIndex = 37;
			this.buttonDown.Text = "s";
			this.toolTip.SetToolTip(this.buttonDown, "Move the players behind");
			this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
			// 
			// buttonRight
			// 
			this.buttonRight.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonRight.Font = new System.Drawing.Font("Wingdings 3", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(2)));
			this.buttonRight.Location = new System.Drawing.Point(80, 264);
			this.buttonRight.Name = "buttonRight";
			this.buttonRight.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.buttonRight.Size = new System.Drawing.Size(24, 23);
			this.buttonRight.TabIndex = 36;
			this.buttonRight.Text = "w";
			this.toolTip.SetToolTip(this.buttonRight, "Move the players  to the right");
			this.buttonRight.Click += new System.EventHandler(this.buttonRight_Click);
			// 
			// buttonMirror
			// 
			this.buttonMirror.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonMirror.Location = new System.Drawing.Point(32, 200);
			this.buttonMirror.Name = "buttonMirror";
			this.buttonMirror.Size = new System.Drawing.Size(72, 23);
			this.buttonMirror.TabIndex = 38;
			this.buttonMirror.Text = "mirror";
			this.toolTip.SetToolTip(this.buttonMirror, "Click to mirror the formation");
			this.buttonMirror.Click += new System.EventHandler(this.buttonMirror_Click);
			// 
			// labelField
			// 
			this.labelField.Location = new System.Drawing.Point(160, 8);
			this.labelField.Name = "labelField";
			this.labelField.Size = new System.Drawing.Size(96, 16);
			this.labelField.TabIndex = 40;
			this.labelField.Text = "Field Panel";
			this.labelField.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.toolTip.SetToolTip(this.labelField, "Left click on the field to see the formation when the ball is in that area. Right" +
				" click, to run");
			// 
			// checkRival
			// 
			this.checkRival.Cursor = System.Windows.Forms.Cursors.Hand;
			this.checkRival.Enabled = false;
			this.checkRival.Location = new System.Drawing.Point(264, 8);
			this.checkRival.Name = "checkRival";
			this.checkRival.Size = new System.Drawing.Size(104, 16);
			this.checkRival.TabIndex = 41;
			this.checkRival.Text = "Show Opponent";
			this.toolTip.SetToolTip(this.checkRival, "Check to see the opponent team");
			this.checkRival.CheckedChanged += new System.EventHandler(this.checkRival_CheckedChanged);
			// 
			// panelField
			// 
			this.panelField.AllowDrop = true;
			this.panelField.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelField.BackgroundImage")));
			this.panelField.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelField.Controls.Add(this.pictureBall);
			this.panelField.Controls.Add(this.pictureR11);
			this.panelField.Controls.Add(this.pictureR10);
			this.panelField.Controls.Add(this.pictureR9);
			this.panelField.Controls.Add(this.pictureR8);
			this.panelField.Controls.Add(this.pictureR7);
			this.panelField.Controls.Add(this.pictureR6);
			this.panelField.Controls.Add(this.pictureR5);
			this.panelField.Controls.Add(this.pictureR4);
			this.panelField.Controls.Add(this.pictureR3);
			this.panelField.Controls.Add(this.pictureR2);
			this.panelField.Controls.Add(this.pictureP11);
			this.panelField.Controls.Add(this.pictureP10);
			this.panelField.Controls.Add(this.pictureP9);
			this.panelField.Controls.Add(this.pictureP8);
			this.panelField.Controls.Add(this.pictureP7);
			this.panelField.Controls.Add(this.pictureP6);
			this.panelField.Controls.Add(this.pictureP5);
			this.panelField.Controls.Add(this.pictureP4);
			this.panelField.Controls.Add(this.pictureP3);
			this.panelField.Controls.Add(this.pictureP2);
			this.panelField.Enabled = false;
			this.panelField.Location = new System.Drawing.Point(144, 32);
			this.panelField.Name = "panelField";
			this.panelField.Size = new System.Drawing.Size(240, 340);
			this.panelField.TabIndex = 4;
			this.panelField.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelField_MouseMove);
			this.panelField.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelField_MouseDown);
			// 
			// pictureBall
			// 
			this.pictureBall.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBall.BackgroundImage")));
			this.pictureBall.Cursor = System.Windows.Forms.Cursors.Default;
			this.pictureBall.Location = new System.Drawing.Point(111, 161);
			this.pictureBall.Name = "pictureBall";
			this.pictureBall.Size = new System.Drawing.Size(16, 16);
			this.pictureBall.TabIndex = 20;
			this.pictureBall.TabStop = false;
			// 
			// pictureR11
			// 
			this.pictureR11.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureR11.BackgroundImage")));
			this.pictureR11.Cursor = System.Windows.Forms.Cursors.No;
			this.pictureR11.Enabled = false;
			this.pictureR11.Location = new System.Drawing.Point(208, 48);
			this.pictureR11.Name = "pictureR11";
			this.pictureR11.Size = new System.Drawing.Size(16, 16);
			this.pictureR11.TabIndex = 19;
			this.pictureR11.TabStop = false;
			this.pictureR11.Visible = false;
			// 
			// pictureR10
			// 
			this.pictureR10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureR10.BackgroundImage")));
			this.pictureR10.Cursor = System.Windows.Forms.Cursors.No;
			this.pictureR10.Enabled = false;
			this.pictureR10.Location = new System.Drawing.Point(208, 72);
			this.pictureR10.Name = "pictureR10";
			this.pictureR10.Size = new System.Drawing.Size(16, 16);
			this.pictureR10.TabIndex = 18;
			this.pictureR10.TabStop = false;
			this.pictureR10.Visible = false;
			// 
			// pictureR9
			// 
			this.pictureR9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureR9.BackgroundImage")));
			this.pictureR9.Cursor = System.Windows.Forms.Cursors.No;
			this.pictureR9.Enabled = false;
			this.pictureR9.Location = new System.Drawing.Point(208, 96);
			this.pictureR9.Name = "pictureR9";
			this.pictureR9.Size = new System.Drawing.Size(16, 16);
			this.pictureR9.TabIndex = 17;
			this.pictureR9.TabStop = false;
			this.pictureR9.Visible = false;
			// 
			// pictureR8
			// 
			this.pictureR8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureR8.BackgroundImage")));
			this.pictureR8.Cursor = System.Windows.Forms.Cursors.No;
			this.pictureR8.Enabled = false;
			this.pictureR8.Location = new System.Drawing.Point(208, 120);
			this.pictureR8.Name = "pictureR8";
			this.pictureR8.Size = new System.Drawing.Size(16, 16);
			this.pictureR8.TabIndex = 16;
			this.pictureR8.TabStop = false;
			this.pictureR8.Visible = false;
			// 
			// pictureR7
			// 
			this.pictureR7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureR7.BackgroundImage")));
			this.pictureR7.Cursor = System.Windows.Forms.Cursors.No;
			this.pictureR7.Enabled = false;
			this.pictureR7.Location = new System.Drawing.Point(208, 144);
			this.pictureR7.Name = "pictureR7";
			this.pictureR7.Size = new System.Drawing.Size(16, 16);
			this.pictureR7.TabIndex = 15;
			this.pictureR7.TabStop = false;
			this.pictureR7.Visible = false;
			// 
			// pictureR6
			// 
			this.pictureR6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureR6.BackgroundImage")));
			this.pictureR6.Cursor = System.Windows.Forms.Cursors.No;
			this.pictureR6.Enabled = false;
			this.pictureR6.Location = new System.Drawing.Point(208, 168);
			this.pictureR6.Name = "pictureR6";
			this.pictureR6.Size = new System.Drawing.Size(16, 16);
			this.pictureR6.TabIndex = 14;
			this.pictureR6.TabStop = false;
			this.pictureR6.Visible = false;
			// 
			// pictureR5
			// 
			this.pictureR5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureR5.BackgroundImage")));
			this.pictureR5.Cursor = System.Windows.Forms.Cursors.No;
			this.pictureR5.Enabled = false;
			this.pictureR5.Location = new System.Drawing.Point(208, 192);
			this.pictureR5.Name = "pictureR5";
			this.pictureR5.Size = new System.Drawing.Size(16, 16);
			this.pictureR5.TabIndex = 13;
			this.pictureR5.TabStop = false;
			this.pictureR5.Visible = false;
			// 
			// pictureR4
			// 
			this.pictureR4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureR4.BackgroundImage")));
			this.pictureR4.Cursor = System.Windows.Forms.Cursors.No;
			this.pictureR4.Enabled = false;
			this.pictureR4.Location = new System.Drawing.Point(208, 216);
			this.pictureR4.Name = "pictureR4";
			this.pictureR4.Size = new System.Drawing.Size(16, 16);
			this.pictureR4.TabIndex = 12;
			this.pictureR4.TabStop = false;
			this.pictureR4.Visible = false;
			// 
			// pictureR3
			// 
			this.pictureR3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureR3.BackgroundImage")));
			this.pictureR3.Cursor = System.Windows.Forms.Cursors.No;
			this.pictureR3.Enabled = false;
			this.pictureR3.Location = new System.Drawing.Point(208, 240);
			this.pictureR3.Name = "pictureR3";
			this.pictureR3.Size = new System.Drawing.Size(16, 16);
			this.pictureR3.TabIndex = 11;
			this.pictureR3.TabStop = false;
			this.pictureR3.Visible = false;
			// 
			// pictureR2
			// 
			this.pictureR2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureR2.BackgroundImage")));
			this.pictureR2.Cursor = System.Windows.Forms.Cursors.No;
			this.pictureR2.Enabled = false;
			this.pictureR2.Location = new System.Drawing.Point(208, 264);
			this.pictureR2.Name = "pictureR2";
			this.pictureR2.Size = new System.Drawing.Size(16, 16);
			this.pictureR2.TabIndex = 10;
			this.pictureR2.TabStop = false;
			this.pictureR2.Visible = false;
			// 
			// pictureP11
			// 
			this.pictureP11.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureP11.BackgroundImage")));
			this.pictureP11.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureP11.Image = ((System.Drawing.Bitmap)(resources.GetObject("pictureP11.Image")));
			this.pictureP11.Location = new System.Drawing.Point(16, 48);
			this.pictureP11.Name = "pictureP11";
			this.pictureP11.Size = new System.Drawing.Size(16, 16);
			this.pictureP11.TabIndex = 9;
			this.pictureP11.TabStop = false;
			this.pictureP11.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureP11_MouseMove);
			this.pictureP11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureP11_MouseDown);
			// 
			// pictureP10
			// 
			this.pictureP10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureP10.BackgroundImage")));
			this.pictureP10.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureP10.Image = ((System.Drawing.Bitmap)(resources.GetObject("pictureP10.Image")));
			this.pictureP10.Location = new System.Drawing.Point(16, 72);
			this.pictureP10.Name = "pictureP10";
			this.pictureP10.Size = new System.Drawing.Size(16, 16);
			this.pictureP10.TabIndex = 8;
			this.pictureP10.TabStop = false;
			this.pictureP10.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureP10_MouseMove);
			this.pictureP10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureP10_MouseDown);
			// 
			// pictureP9
			// 
			this.pictureP9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureP9.BackgroundImage")));
			this.pictureP9.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureP9.Image = ((System.Drawing.Bitmap)(resources.GetObject("pictureP9.Image")));
			this.pictureP9.Location = new System.Drawing.Point(16, 96);
			this.pictureP9.Name = "pictureP9";
			this.pictureP9.Size = new System.Drawing.Size(16, 16);
			this.pictureP9.TabIndex = 7;
			this.pictureP9.TabStop = false;
			this.pictureP9.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureP9_MouseMove);
			this.pictureP9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureP9_MouseDown);
			// 
			// pictureP8
			// 
			this.pictureP8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureP8.BackgroundImage")));
			this.pictureP8.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureP8.Image = ((System.Drawing.Bitmap)(resources.GetObject("pictureP8.Image")));
			this.pictureP8.Location = new System.Drawing.Point(16, 120);
			this.pictureP8.Name = "pictureP8";
			this.pictureP8.Size = new System.Drawing.Size(16, 16);
			this.pictureP8.TabIndex = 6;
			this.pictureP8.TabStop = false;
			this.pictureP8.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureP8_MouseMove);
			this.pictureP8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureP8_MouseDown);
			// 
			// pictureP7
			// 
			this.pictureP7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureP7.BackgroundImage")));
			this.pictureP7.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureP7.Image = ((System.Drawing.Bitmap)(resources.GetObject("pictureP7.Image")));
			this.pictureP7.Location = new System.Drawing.Point(16, 144);
			this.pictureP7.Name = "pictureP7";
			this.pictureP7.Size = new System.Drawing.Size(16, 16);
			this.pictureP7.TabIndex = 5;
			this.pictureP7.TabStop = false;
			this.pictureP7.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureP7_MouseMove);
			this.pictureP7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureP7_MouseDown);
			// 
			// pictureP6
			// 
			this.pictureP6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureP6.BackgroundImage")));
			this.pictureP6.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureP6.Image = ((System.Drawing.Bitmap)(resources.GetObject("pictureP6.Image")));
			this.pictureP6.Location = new System.Drawing.Point(16, 168);
			this.pictureP6.Name = "pictureP6";
			this.pictureP6.Size = new System.Drawing.Size(16, 16);
			this.pictureP6.TabIndex = 4;
			this.pictureP6.TabStop = false;
			this.pictureP6.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureP6_MouseMove);
			this.pictureP6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureP6_MouseDown);
			// 
			// pictureP5
			// 
			this.pictureP5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureP5.BackgroundImage")));
			this.pictureP5.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureP5.Image = ((System.Drawing.Bitmap)(resources.GetObject("pictureP5.Image")));
			this.pictureP5.Location = new System.Drawing.Point(16, 192);
			this.pictureP5.Name = "pictureP5";
			this.pictureP5.Size = new System.Drawing.Size(16, 16);
			this.pictureP5.TabIndex = 3;
			this.pictureP5.TabStop = false;
			this.pictureP5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureP5_MouseMove);
			this.pictureP5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureP5_MouseDown);
			// 
			// pictureP4
			// 
			this.pictureP4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureP4.BackgroundImage")));
			this.pictureP4.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureP4.Image = ((System.Drawing.Bitmap)(resources.GetObject("pictureP4.Image")));
			this.pictureP4.Location = new System.Drawing.Point(16, 216);
			this.pictureP4.Name = "pictureP4";
			this.pictureP4.Size = new System.Drawing.Size(16, 16);
			this.pictureP4.TabIndex = 2;
			this.pictureP4.TabStop = false;
			this.pictureP4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureP4_MouseMove);
			this.pictureP4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureP4_MouseDown);
			// 
			// pictureP3
			// 
			this.pictureP3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureP3.BackgroundImage")));
			this.pictureP3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureP3.Image = ((System.Drawing.Bitmap)(resources.GetObject("pictureP3.Image")));
			this.pictureP3.Location = new System.Drawing.Point(16, 240);
			this.pictureP3.Name = "pictureP3";
			this.pictureP3.Size = new System.Drawing.Size(16, 16);
			this.pictureP3.TabIndex = 1;
			this.pictureP3.TabStop = false;
			this.pictureP3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureP3_MouseMove);
			this.pictureP3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureP3_MouseDown);
			// 
			// pictureP2
			// 
			this.pictureP2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureP2.BackgroundImage")));
			this.pictureP2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureP2.Image = ((System.Drawing.Bitmap)(resources.GetObject("pictureP2.Image")));
			this.pictureP2.Location = new System.Drawing.Point(16, 264);
			this.pictureP2.Name = "pictureP2";
			this.pictureP2.Size = new System.Drawing.Size(16, 16);
			this.pictureP2.TabIndex = 0;
			this.pictureP2.TabStop = false;
			this.pictureP2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureP2_MouseMove);
			this.pictureP2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureP2_MouseDown);
			// 
			// helpProvider
			// 
			this.helpProvider.HelpNamespace = "C:\\Documents and Settings\\cytenix\\Documenti\\Visual Studio Projects\\IxlaVan\\IxlaVan" +
				".htm";
			// 
			// panelLeft
			// 
			this.panelLeft.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelLeft.Controls.Add(this.domainMentality);
			this.panelLeft.Controls.Add(this.labelMentality);
			this.panelLeft.Controls.Add(this.pictureBox1);
			this.panelLeft.Controls.Add(this.domainPos11);
			this.panelLeft.Controls.Add(this.domainPos10);
			this.panelLeft.Controls.Add(this.domainPos9);
			this.panelLeft.Controls.Add(this.domainPos8);
			this.panelLeft.Controls.Add(this.domainPos7);
			this.panelLeft.Controls.Add(this.domainPos6);
			this.panelLeft.Controls.Add(this.domainPos5);
			this.panelLeft.Controls.Add(this.domainPos4);
			this.panelLeft.Controls.Add(this.domainPos3);
			this.panelLeft.Controls.Add(this.domainPos2);
			this.panelLeft.Controls.Add(this.labelPositions);
			this.panelLeft.Controls.Add(this.numericNPlayers);
			this.panelLeft.Controls.Add(this.labelNPlayers);
			this.panelLeft.Controls.Add(this.textExpulsion);
			this.panelLeft.Controls.Add(this.labelExpulsion);
			this.panelLeft.Controls.Add(this.comboBasicForm);
			this.panelLeft.Controls.Add(this.labelBasicForm);
			this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft.Enabled = false;
			this.panelLeft.Location = new System.Drawing.Point(0, 0);
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new System.Drawing.Size(256, 385);
			this.panelLeft.TabIndex = 2;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
			this.pictureBox1.Location = new System.Drawing.Point(8, 136);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(16, 232);
			this.pictureBox1.TabIndex = 17;
			this.pictureBox1.TabStop = false;
			// 
			// domainPos11
			// 
			this.domainPos11.Cursor = System.Windows.Forms.Cursors.Hand;
			this.domainPos11.Items.Add("Goalkeeper");
			this.domainPos11.Items.Add("Sweeper");
			this.domainPos11.Items.Add("Right Wing Back");
			this.domainPos11.Items.Add("Right Back");
			this.domainPos11.Items.Add("Right/Central Back");
			this.domainPos11.Items.Add("Central Back");
			this.domainPos11.Items.Add("Left/Central Back");
			this.domainPos11.Items.Add("Left Back");
			this.domainPos11.Items.Add("Left Wing Back");
			this.domainPos11.Items.Add("Right Defensive Midfielder");
			this.domainPos11.Items.Add("Right/Central Defensive Midfielder");
			this.domainPos11.Items.Add("Central Defensive Midfielder");
			this.domainPos11.Items.Add("Left/Central Defensive Midfielder");
			this.domainPos11.Items.Add("Left Defensive Midfielder");
			this.domainPos11.Items.Add("Right Wing Midfielder");
			this.domainPos11.Items.Add("Right Midfielder");
			this.domainPos11.Items.Add("Right/Central Midfielder");
			this.domainPos11.Items.Add("Central Midfielder");
			this.domainPos11.Items.Add("Left/Central Midfielder");
			this.domainPos11.Items.Add("Left Midfielder");
			this.domainPos11.Items.Add("Left Wing Midfielder");
			this.domainPos11.Items.Add("Right Advanced Midfielder");
			this.domainPos11.Items.Add("Right/Central Advenced Midfielder");
			this.domainPos11.Items.Add("Central Advenced Midfielder");
			this.domainPos11.Items.Add("Left/Central Advenced Midfielder");
			this.domainPos11.Items.Add("Left Advanced Midfielder");
			this.domainPos11.Items.Add("Right Forfward");
			this.domainPos11.Items.Add("Central Forward");
			this.domainPos11.Items.Add("LeftForward");
			this.domainPos11.Items.Add("Rigth Striker");
			this.domainPos11.Items.Add("Striker");
			this.domainPos11.Items.Add("Left Striker");
			this.domainPos11.Location = new System.Drawing.Point(32, 352);
			this.domainPos11.Name = "domainPos11";
			this.domainPos11.Size = new System.Drawing.Size(208, 20);
			this.domainPos11.TabIndex = 16;
			this.domainPos11.Text = "[Select]";
			this.domainPos11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// domainPos10
			// 
			this.domainPos10.Cursor = System.Windows.Forms.Cursors.Hand;
			this.domainPos10.Items.Add("Goalkeeper");
			this.domainPos10.Items.Add("Sweeper");
			this.domainPos10.Items.Add("Right Wing Back");
			this.domainPos10.Items.Add("Right Back");
			this.domainPos10.Items.Add("Right/Central Back");
			this.domainPos10.Items.Add("Central Back");
			this.domainPos10.Items.Add("Left/Central Back");
			this.domainPos10.Items.Add("Left Back");
			this.domainPos10.Items.Add("Left Wing Back");
			this.domainPos10.Items.Add("Right Defensive Midfielder");
			this.domainPos10.Items.Add("Right/Central Defensive Midfielder");
			this.domainPos10.Items.Add("Central Defensive Midfielder");
			this.domainPos10.Items.Add("Left/Central Defensive Midfielder");
			this.domainPos10.Items.Add("Left Defensive Midfielder");
			this.domainPos10.Items.Add("Right Wing Midfielder");
			this.domainPos10.Items.Add("Right Midfielder");
			this.domainPos10.Items.Add("Right/Central Midfielder");
			this.domainPos10.Items.Add("Central Midfielder");
			this.domainPos10.Items.Add("Left/Central Midfielder");
			this.domainPos10.Items.Add("Left Midfielder");
			this.domainPos10.Items.Add("Left Wing Midfielder");
			this.domainPos10.Items.Add("Right Advanced Midfielder");
			this.domainPos10.Items.Add("Right/Central Advenced Midfielder");
			this.domainPos10.Items.Add("Central Advenced Midfielder");
			this.domainPos10.Items.Add("Left/Central Advenced Midfielder");
			this.domainPos10.Items.Add("Left Advanced Midfielder");
			this.domainPos10.Items.Add("Right Forfward");
			this.domainPos10.Items.Add("Central Forward");
			this.domainPos10.Items.Add("LeftForward");
			this.domainPos10.Items.Add("Rigth Striker");
			this.domainPos10.Items.Add("Striker");
			this.domainPos10.Items.Add("Left Striker");
			this.domainPos10.Location = new System.Drawing.Point(32, 328);
			this.domainPos10.Name = "domainPos10";
			this.domainPos10.Size = new System.Drawing.Size(208, 20);
			this.domainPos10.TabIndex = 15;
			this.domainPos10.Text = "[Select]";
			this.domainPos10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// domainPos9
			// 
			this.domainPos9.Cursor = System.Windows.Forms.Cursors.Hand;
			this.domainPos9.Items.Add("Goalkeeper");
			this.domainPos9.Items.Add("Sweeper");
			this.domainPos9.Items.Add("Right Wing Back");
			this.domainPos9.Items.Add("Right Back");
			this.domainPos9.Items.Add("Right/Central Back");
			this.domainPos9.Items.Add("Central Back");
			this.domainPos9.Items.Add("Left/Central Back");
			this.domainPos9.Items.Add("Left Back");
			this.domainPos9.Items.Add("Left Wing Back");
			this.domainPos9.Items.Add("Right Defensive Midfielder");
			this.domainPos9.Items.Add("Right/Central Defensive Midfielder");
			this.domainPos9.Items.Add("Central Defensive Midfielder");
			this.domainPos9.Items.Add("Left/Central Defensive Midfielder");
			this.domainPos9.Items.Add("Left Defensive Midfielder");
			this.domainPos9.Items.Add("Right Wing Midfielder");
			this.domainPos9.Items.Add("Right Midfielder");
			this.domainPos9.Items.Add("Right/Central Midfielder");
			this.domainPos9.Items.Add("Central Midfielder");
			this.domainPos9.Items.Add("Left/Central Midfielder");
			this.domainPos9.Items.Add("Left Midfielder");
			this.domainPos9.Items.Add("Left Wing Midfielder");
			this.domainPos9.Items.Add("Right Advanced Midfielder");
			this.domainPos9.Items.Add("Right/Central Advenced Midfielder");
			this.domainPos9.Items.Add("Central Advenced Midfielder");
			this.domainPos9.Items.Add("Left/Central Advenced Midfielder");
			this.domainPos9.Items.Add("Left Advanced Midfielder");
			this.domainPos9.Items.Add("Right Forfward");
			this.domainPos9.Items.Add("Central Forward");
			this.domainPos9.Items.Add("LeftForward");
			this.domainPos9.Items.Add("Rigth Striker");
			this.domainPos9.Items.Add("Striker");
			this.domainPos9.Items.Add("Left Striker");
			this.domainPos9.Location = new System.Drawing.Point(32, 304);
			this.domainPos9.Name = "domainPos9";
			this.domainPos9.Size = new System.Drawing.Size(208, 20);
			this.domainPos9.TabIndex = 14;
			this.domainPos9.Text = "[Select]";
			this.domainPos9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// domainPos8
			// 
			this.domainPos8.Cursor = System.Windows.Forms.Cursors.Hand;
			this.domainPos8.Items.Add("Goalkeeper");
			this.domainPos8.Items.Add("Sweeper");
			this.domainPos8.Items.Add("Right Wing Back");
			this.domainPos8.Items.Add("Right Back");
			this.domainPos8.Items.Add("Right/Central Back");
			this.domainPos8.Items.Add("Central Back");
			this.domainPos8.Items.Add("Left/Central Back");
			this.domainPos8.Items.Add("Left Back");
			this.domainPos8.Items.Add("Left Wing Back");
			this.domainPos8.Items.Add("Right Defensive Midfielder");
			this.domainPos8.Items.Add("Right/Central Defensive Midfielder");
			this.domainPos8.Items.Add("Central Defensive Midfielder");
			this.domainPos8.Items.Add("Left/Central Defensive Midfielder");
			this.domainPos8.Items.Add("Left Defensive Midfielder");
			this.domainPos8.Items.Add("Right Wing Midfielder");
			this.domainPos8.Items.Add("Right Midfielder");
			this.domainPos8.Items.Add("Right/Central Midfielder");
			this.domainPos8.Items.Add("Central Midfielder");
			this.domainPos8.Items.Add("Left/Central Midfielder");
			this.domainPos8.Items.Add("Left Midfielder");
			this.domainPos8.Items.Add("Left Wing Midfielder");
			this.domainPos8.Items.Add("Right Advanced Midfielder");
			this.domainPos8.Items.Add("Right/Central Advenced Midfielder");
			this.domainPos8.Items.Add("Central Advenced Midfielder");
			this.domainPos8.Items.Add("Left/Central Advenced Midfielder");
			this.domainPos8.Items.Add("Left Advanced Midfielder");
			this.domainPos8.Items.Add("Right Forfward");
			this.domainPos8.Items.Add("Central Forward");
			this.domainPos8.Items.Add("LeftForward");
			this.domainPos8.Items.Add("Rigth Striker");
			this.domainPos8.Items.Add("Striker");
			this.domainPos8.Items.Add("Left Striker");
			this.domainPos8.Location = new System.Drawing.Point(32, 280);
			this.domainPos8.Name = "domainPos8";
			this.domainPos8.Size = new System.Drawing.Size(208, 20);
			this.domainPos8.TabIndex = 13;
			this.domainPos8.Text = "[Select]";
			this.domainPos8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// domainPos7
			// 
			this.domainPos7.Cursor = System.Windows.Forms.Cursors.Hand;
			this.domainPos7.Items.Add("Goalkeeper");
			this.domainPos7.Items.Add("Sweeper");
			this.domainPos7.Items.Add("Right Wing Back");
			this.domainPos7.Items.Add("Right Back");
			this.domainPos7.Items.Add("Right/Central Back");
			this.domainPos7.Items.Add("Central Back");
			this.domainPos7.Items.Add("Left/Central Back");
			this.domainPos7.Items.Add("Left Back");
			this.domainPos7.Items.Add("Left Wing Back");
			this.domainPos7.Items.Add("Right Defensive Midfielder");
			this.domainPos7.Items.Add("Right/Central Defensive Midfielder");
			this.domainPos7.Items.Add("Central Defensive Midfielder");
			this.domainPos7.Items.Add("Left/Central Defensive Midfielder");
			this.domainPos7.Items.Add("Left Defensive Midfielder");
			this.domainPos7.Items.Add("Right Wing Midfielder");
			this.domainPos7.Items.Add("Right Midfielder");
			this.domainPos7.Items.Add("Right/Central Midfielder");
			this.domainPos7.Items.Add("Central Midfielder");
			this.domainPos7.Items.Add("Left/Central Midfielder");
			this.domainPos7.Items.Add("Left Midfielder");
			this.domainPos7.Items.Add("Left Wing Midfielder");
			this.domainPos7.Items.Add("Right Advanced Midfielder");
			this.domainPos7.Items.Add("Right/Central Advenced Midfielder");
			this.domainPos7.Items.Add("Central Advenced Midfielder");
			this.domainPos7.Items.Add("Left/Central Advenced Midfielder");
			this.domainPos7.Items.Add("Left Advanced Midfielder");
			this.domainPos7.Items.Add("Right Forfward");
			this.domainPos7.Items.Add("Central Forward");
			this.domainPos7.Items.Add("LeftForward");
			this.domainPos7.Items.Add("Rigth Striker");
			this.domainPos7.Items.Add("Striker");
			this.domainPos7.Items.Add("Left Striker");
			this.domainPos7.Location = new System.Drawing.Point(32, 256);
			this.domainPos7.Name = "domainPos7";
			this.domainPos7.Size = new System.Drawing.Size(208, 20);
			this.domainPos7.TabIndex = 12;
			this.domainPos7.Text = "[Select]";
			this.domainPos7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// domainPos6
			// 
			this.domainPos6.Cursor = System.Windows.Forms.Cursors.Hand;
			this.domainPos6.Items.Add("Goalkeeper");
			this.domainPos6.Items.Add("Sweeper");
			this.domainPos6.Items.Add("Right Wing Back");
			this.domainPos6.Items.Add("Right Back");
			this.domainPos6.Items.Add("Right/Central Back");
			this.domainPos6.Items.Add("Central Back");
			this.domainPos6.Items.Add("Left/Central Back");
			this.domainPos6.Items.Add("Left Back");
			this.domainPos6.Items.Add("Left Wing Back");
			this.domainPos6.Items.Add("Right Defensive Midfielder");
			this.domainPos6.Items.Add("Right/Central Defensive Midfielder");
			this.domainPos6.Items.Add("Central Defensive Midfielder");
			this.domainPos6.Items.Add("Left/Central Defensive Midfielder");
			this.domainPos6.Items.Add("Left Defensive Midfielder");
			this.domainPos6.Items.Add("Right Wing Midfielder");
			this.domainPos6.Items.Add("Right Midfielder");
			this.domainPos6.Items.Add("Right/Central Midfielder");
			this.domainPos6.Items.Add("Central Midfielder");
			this.domainPos6.Items.Add("Left/Central Midfielder");
			this.domainPos6.Items.Add("Left Midfielder");
			this.domainPos6.Items.Add("Left Wing Midfielder");
			this.domainPos6.Items.Add("Right Advanced Midfielder");
			this.domainPos6.Items.Add("Right/Central Advenced Midfielder");
			this.domainPos6.Items.Add("Central Advenced Midfielder");
			this.domainPos6.Items.Add("Left/Central Advenced Midfielder");
			this.domainPos6.Items.Add("Left Advanced Midfielder");
			this.domainPos6.Items.Add("Right Forfward");
			this.domainPos6.Items.Add("Central Forward");
			this.domainPos6.Items.Add("LeftForward");
			this.domainPos6.Items.Add("Rigth Striker");
			this.domainPos6.Items.Add("Striker");
			this.domainPos6.Items.Add("Left Striker");
			this.domainPos6.Location = new System.Drawing.Point(32, 232);
			this.domainPos6.Name = "domainPos6";
			this.domainPos6.Size = new System.Drawing.Size(208, 20);
			this.domainPos6.TabIndex = 11;
			this.domainPos6.Text = "[Select]";
			this.domainPos6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// domainPos5
			// 
			this.domainPos5.Cursor = System.Windows.Forms.Cursors.Hand;
			this.domainPos5.Items.Add("Goalkeeper");
			this.domainPos5.Items.Add("Sweeper");
			this.domainPos5.Items.Add("Right Wing Back");
			this.domainPos5.Items.Add("Right Back");
			this.domainPos5.Items.Add("Right/Central Back");
			this.domainPos5.Items.Add("Central Back");
			this.domainPos5.Items.Add("Left/Central Back");
			this.domainPos5.Items.Add("Left Back");
			this.domainPos5.Items.Add("Left Wing Back");
			this.domainPos5.Items.Add("Right Defensive Midfielder");
			this.domainPos5.Items.Add("Right/Central Defensive Midfielder");
			this.domainPos5.Items.Add("Central Defensive Midfielder");
			this.domainPos5.Items.Add("Left/Central Defensive Midfielder");
			this.domainPos5.Items.Add("Left Defensive Midfielder");
			this.domainPos5.Items.Add("Right Wing Midfielder");
			this.domainPos5.Items.Add("Right Midfielder");
			this.domainPos5.Items.Add("Right/Central Midfielder");
			this.domainPos5.Items.Add("Central Midfielder");
			this.domainPos5.Items.Add("Left/Central Midfielder");
			this.domainPos5.Items.Add("Left Midfielder");
			this.domainPos5.Items.Add("Left Wing Midfielder");
			this.domainPos5.Items.Add("Right Advanced Midfielder");
			this.domainPos5.Items.Add("Right/Central Advenced Midfielder");
			this.domainPos5.Items.Add("Central Advenced Midfielder");
			this.domainPos5.Items.Add("Left/Central Advenced Midfielder");
			this.domainPos5.Items.Add("Left Advanced Midfielder");
			this.domainPos5.Items.Add("Right Forfward");
			this.domainPos5.Items.Add("Central Forward");
			this.domainPos5.Items.Add("LeftForward");
			this.domainPos5.Items.Add("Rigth Striker");
			this.domainPos5.Items.Add("Striker");
			this.domainPos5.Items.Add("Left Striker");
			this.domainPos5.Location = new System.Drawing.Point(32, 208);
			this.domainPos5.Name = "domainPos5";
			this.domainPos5.Size = new System.Drawing.Size(208, 20);
			this.domainPos5.TabIndex = 10;
			this.domainPos5.Text = "[Select]";
			this.domainPos5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// domainPos4
			// 
			this.domainPos4.Cursor = System.Windows.Forms.Cursors.Hand;
			this.domainPos4.Items.Add("Goalkeeper");
			this.domainPos4.Items.Add("Sweeper");
			this.domainPos4.Items.Add("Right Wing Back");
			this.domainPos4.Items.Add("Right Back");
			this.domainPos4.Items.Add("Right/Central Back");
			this.domainPos4.Items.Add("Central Back");
			this.domainPos4.Items.Add("Left/Central Back");
			this.domainPos4.Items.Add("Left Back");
			this.domainPos4.Items.Add("Left Wing Back");
			this.domainPos4.Items.Add("Right Defensive Midfielder");
			this.domainPos4.Items.Add("Right/Central Defensive Midfielder");
			this.domainPos4.Items.Add("Central Defensive Midfielder");
			this.domainPos4.Items.Add("Left/Central Defensive Midfielder");
			this.domainPos4.Items.Add("Left Defensive Midfielder");
			this.domainPos4.Items.Add("Right Wing Midfielder");
			this.domainPos4.Items.Add("Right Midfielder");
			this.domainPos4.Items.Add("Right/Central Midfielder");
			this.domainPos4.Items.Add("Central Midfielder");
			this.domainPos4.Items.Add("Left/Central Midfielder");
			this.domainPos4.Items.Add("Left Midfielder");
			this.domainPos4.Items.Add("Left Wing Midfielder");
			this.domainPos4.Items.Add("Right Advanced Midfielder");
			this.domainPos4.Items.Add("Right/Central Advenced Midfielder");
			this.domainPos4.Items.Add("Central Advenced Midfielder");
			this.domainPos4.Items.Add("Left/Central Advenced Midfielder");
			this.domainPos4.Items.Add("Left Advanced Midfielder");
			this.domainPos4.Items.Add("Right Forfward");
			this.domainPos4.Items.Add("Central Forward");
			this.domainPos4.Items.Add("LeftForward");
			this.domainPos4.Items.Add("Rigth Striker");
			this.domainPos4.Items.Add("Striker");
			this.domainPos4.Items.Add("Left Striker");
			this.domainPos4.Location = new System.Drawing.Point(32, 184);
			this.domainPos4.Name = "domainPos4";
			this.domainPos4.Size = new System.Drawing.Size(208, 20);
			this.domainPos4.TabIndex = 9;
			this.domainPos4.Text = "[Select]";
			this.domainPos4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// domainPos3
			// 
			this.domainPos3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.domainPos3.Items.Add("Goalkeeper");
			this.domainPos3.Items.Add("Sweeper");
			this.domainPos3.Items.Add("Right Wing Back");
			this.domainPos3.Items.Add("Right Back");
			this.domainPos3.Items.Add("Right/Central Back");
			this.domainPos3.Items.Add("Central Back");
			this.domainPos3.Items.Add("Left/Central Back");
			this.domainPos3.Items.Add("Left Back");
			this.domainPos3.Items.Add("Left Wing Back");
			this.domainPos3.Items.Add("Right Defensive Midfielder");
			this.domainPos3.Items.Add("Right/Central Defensive Midfielder");
			this.domainPos3.Items.Add("Central Defensive Midfielder");
			this.domainPos3.Items.Add("Left/Central Defensive Midfielder");
			this.domainPos3.Items.Add("Left Defensive Midfielder");
			this.domainPos3.Items.Add("Right Wing Midfielder");
			this.domainPos3.Items.Add("Right Midfielder");
			this.domainPos3.Items.Add("Right/Central Midfielder");
			this.domainPos3.Items.Add("Central Midfielder");
			this.domainPos3.Items.Add("Left/Central Midfielder");
			this.domainPos3.Items.Add("Left Midfielder");
			this.domainPos3.Items.Add("Left Wing Midfielder");
			this.domainPos3.Items.Add("Right Advanced Midfielder");
			this.domainPos3.Items.Add("Right/Central Advenced Midfielder");
			this.domainPos3.Items.Add("Central Advenced Midfielder");
			this.domainPos3.Items.Add("Left/Central Advenced Midfielder");
			this.domainPos3.Items.Add("Left Advanced Midfielder");
			this.domainPos3.Items.Add("Right Forfward");
			this.domainPos3.Items.Add("Central Forward");
			this.domainPos3.Items.Add("LeftForward");
			this.domainPos3.Items.Add("Rigth Striker");
			this.domainPos3.Items.Add("Striker");
			this.domainPos3.Items.Add("Left Striker");
			this.domainPos3.Location = new System.Drawing.Point(32, 160);
			this.domainPos3.Name = "domainPos3";
			this.domainPos3.Size = new System.Drawing.Size(208, 20);
			this.domainPos3.TabIndex = 8;
			this.domainPos3.Text = "[Select]";
			this.domainPos3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// domainPos2
			// 
			this.domainPos2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.domainPos2.Items.Add("Goalkeeper");
			this.domainPos2.Items.Add("Sweeper");
			this.domainPos2.Items.Add("Right Wing Back");
			this.domainPos2.Items.Add("Right Back");
			this.domainPos2.Items.Add("Right/Central Back");
			this.domainPos2.Items.Add("Central Back");
			this.domainPos2.Items.Add("Left/Central Back");
			this.domainPos2.Items.Add("Left Back");
			this.domainPos2.Items.Add("Left Wing Back");
			this.domainPos2.Items.Add("Right Defensive Midfielder");
			this.domainPos2.Items.Add("Right/Central Defensive Midfielder");
			this.domainPos2.Items.Add("Central Defensive Midfielder");
			this.domainPos2.Items.Add("Left/Central Defensive Midfielder");
			this.domainPos2.Items.Add("Left Defensive Midfielder");
			this.domainPos2.Items.Add("Right Wing Midfielder");
			this.domainPos2.Items.Add("Right Midfielder");
			this.domainPos2.Items.Add("Right/Central Midfielder");
			this.domainPos2.Items.Add("Central Midfielder");
			this.domainPos2.Items.Add("Left/Central Midfielder");
			this.domainPos2.Items.Add("Left Midfielder");
			this.domainPos2.Items.Add("Left Wing Midfielder");
			this.domainPos2.Items.Add("Right Advanced Midfielder");
			this.domainPos2.Items.Add("Right/Central Advenced Midfielder");
			this.domainPos2.Items.Add("Central Advenced Midfielder");
			this.domainPos2.Items.Add("Left/Central Advenced Midfielder");
			this.domainPos2.Items.Add("Left Advanced Midfielder");
			this.domainPos2.Items.Add("Right Forfward");
			this.domainPos2.Items.Add("Central Forward");
			this.domainPos2.Items.Add("LeftForward");
			this.domainPos2.Items.Add("Rigth Striker");
			this.domainPos2.Items.Add("Striker");
			this.domainPos2.Items.Add("Left Striker");
			this.domainPos2.Location = new System.Drawing.Point(32, 136);
			this.domainPos2.Name = "domainPos2";
			this.domainPos2.Size = new System.Drawing.Size(208, 20);
			this.domainPos2.TabIndex = 7;
			this.domainPos2.Text = "[Select]";
			this.domainPos2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// numericNPlayers
			// 
			this.numericNPlayers.Cursor = System.Windows.Forms.Cursors.No;
			this.numericNPlayers.Location = new System.Drawing.Point(128, 88);
			this.numericNPlayers.Maximum = new System.Decimal(new int[] {
																			10,
																			0,
																			0,
																			0});
			this.numericNPlayers.Minimum = new System.Decimal(new int[] {
																			6,
																			0,
																			0,
																			0});
			this.numericNPlayers.Name = "numericNPlayers";
			this.numericNPlayers.TabIndex = 5;
			this.numericNPlayers.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericNPlayers.Value = new System.Decimal(new int[] {
																		  10,
																		  0,
																		  0,
																		  0});
			this.numericNPlayers.ValueChanged += new System.EventHandler(this.numericNPlayers_ValueChanged);
			// 
			// textExpulsion
			// 
			this.textExpulsion.Cursor = System.Windows.Forms.Cursors.No;
			this.textExpulsion.Location = new System.Drawing.Point(128, 32);
			this.textExpulsion.Name = "textExpulsion";
			this.textExpulsion.Size = new System.Drawing.Size(120, 20);
			this.textExpulsion.TabIndex = 3;
			this.textExpulsion.Text = "";
			// 
			// comboBasicForm
			// 
			this.comboBasicForm.Cursor = System.Windows.Forms.Cursors.No;
			this.comboBasicForm.Items.AddRange(new object[] {
																"2_3_5",
																"3_4_1_2",
																"3_4_3",
																"3_5_2",
																"3_6_1",
																"4_1_2_1_2",
																"4_2_0",
																"4_2_3_1",
																"4_2_4",
																"4_3_1_2",
																"4_3_3",
																"4_4_1_1",
																"4_4_2",
																"4_5_1",
																"4_D_2",
																"5_2_3",
																"5_3_2",
																"5_4_1",
																"6_3_1",
																"Lon_3",
																"Lon_4",
																"Lon_5",
																"Win_3",
																"Win_4",
																"Win_5"});
			this.comboBasicForm.Location = new System.Drawing.Point(128, 8);
			this.comboBasicForm.Name = "comboBasicForm";
			this.comboBasicForm.Size = new System.Drawing.Size(121, 21);
			this.comboBasicForm.TabIndex = 1;
			this.comboBasicForm.Text = "[Select]";
			this.comboBasicForm.SelectedIndexChanged += new System.EventHandler(this.comboBasicForm_SelectedIndexChanged);
			// 
			// panelMiddle
			// 
			this.panelMiddle.Controls.Add(this.checkRival);
			this.panelMiddle.Controls.Add(this.labelField);
			this.panelMiddle.Controls.Add(this.buttonMirror);
			this.panelMiddle.Controls.Add(this.buttonDown);
			this.panelMiddle.Controls.Add(this.buttonRight);
			this.panelMiddle.Controls.Add(this.buttonUp);
			this.panelMiddle.Controls.Add(this.buttonLeft);
			this.panelMiddle.Controls.Add(this.buttonPaste);
			this.panelMiddle.Controls.Add(this.buttonCopy);
			this.panelMiddle.Controls.Add(this.labelFormatioSet);
			this.panelMiddle.Controls.Add(this.domainSpecial);
			this.panelMiddle.Controls.Add(this.domainOffDefSpec);
			this.panelMiddle.Controls.Add(this.panelField);
			this.panelMiddle.Enabled = false;
			this.panelMiddle.Location = new System.Drawing.Point(256, 0);
			this.panelMiddle.Name = "panelMiddle";
			this.panelMiddle.Size = new System.Drawing.Size(400, 376);
			this.panelMiddle.TabIndex = 3;
			// 
			// FormTM
			// 
			this.AllowDrop = true;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(656, 385);
			this.Controls.Add(this.panelMiddle);
			this.Controls.Add(this.panelLeft);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenu;
			this.Name = "FormTM";
			this.Text = "Tactic Master";
			this.panelField.ResumeLayout(false);
			this.panelLeft.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericNPlayers)).EndInit();
			this.panelMiddle.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			// The first argument, if any, is taken as a formation file to open at once; extra
			// arguments are ignored.
			if (args.Length > 0)
			{
				Application.Run(new FormTM(args[0]));
			}
			else
			{
				Application.Run(new FormTM());
			}
		}
		private void ToPanel(CFormationFile file)
		{
			// The controls are set from the file's values with no range check, so a role, player
			// count or mentality outside a control's range throws, and LoadFormationFile refuses the file.
			comboBasicForm.Text = file.BasicString;
			textExpulsion.Text = file.ExpulsionString;
			domainMentality.SelectedIndex = file.Mentality;
			numericNPlayers.Value = file.NPlayers;
			domainPos2.SelectedIndex = file.Roles[0] ;
			domainPos3.SelectedIndex = file.Roles[1] ;
			domainPos4.SelectedIndex = file.Roles[2] ;
			domainPos5.SelectedIndex = file.Roles[3] ;
			domainPos6.SelectedIndex = file.Roles[4] ;
			domainPos7.SelectedIndex = file.Roles[5] ;
			domainPos8.SelectedIndex = file.Roles[6] ;
			domainPos9.SelectedIndex = file.Roles[7] ;
			domainPos10.SelectedIndex = file.Roles[8] ;
			domainPos11.SelectedIndex = file.Roles[9];
			// The group and special selectors are restored from the form's own state, not from the
			// file, so a newly loaded file starts in the group InitializeVariables chose.
			domainOffDefSpec.SelectedIndex = m_FormationGroup ;
			// Special slot 8 is shown as the third item of domainSpecial, the reverse of
			// domainSpecial_SelectedItemChanged.
			if (m_SpecialFormation == 8)
				domainSpecial.SelectedIndex = 2;
			else
				domainSpecial.SelectedIndex = m_SpecialFormation ;
			// Only the special group lets the user pick a special formation.
			if (m_FormationGroup == 2)
				domainSpecial.Enabled = true ;
			else
				domainSpecial.Enabled = false ;
			// Draws the positions of the formation chosen by group and ball zone.
			ToPanel(file.Formations[m_ActiveFormationIndex]);

		}

		/// <summary>
		/// Places the ten outfield icons from a formation's coordinates and stores the same pixel
		/// positions in m_PlayerLocation, which dragging and mirroring read later.
		/// </summary>
		private void ToPanel(CFormation f)
		{
			// Each X/Y pair goes through XPanel/YPanel; for example X=0, Y=0 lands the icon at
			// (112, 162), the centre of the field.
			m_PlayerLocation[0].X = XPanel(f.X[0]) ;
			m_PlayerLocation[0].Y = YPanel(f.Y[0]) ;
			pictureP2.Location = m_PlayerLocation[0] ;
			m_PlayerLocation[1].X = XPanel(f.X[1]) ;
			m_PlayerLocation[1].Y = YPanel(f.Y[1]) ;
			pictureP3.Location = m_PlayerLocation[1] ;
			m_PlayerLocation[2].X = XPanel(f.X[2]) ;
			m_PlayerLocation[2].Y = YPanel(f.Y[2]) ;
			pictureP4.Location = m_PlayerLocation[2] ;
			m_PlayerLocation[3].X = XPanel(f.X[3]) ;
			m_PlayerLocation[3].Y = YPanel(f.Y[3]) ;
			pictureP5.Location = m_PlayerLocation[3] ;
			m_PlayerLocation[4].X = XPanel(f.X[4]) ;
			m_PlayerLocation[4].Y = YPanel(f.Y[4]) ;
			pictureP6.Location = m_PlayerLocation[4] ;
			m_PlayerLocation[5].X = XPanel(f.X[5]) ;
			m_PlayerLocation[5].Y = YPanel(f.Y[5]) ;
			pictureP7.Location = m_PlayerLocation[5] ;
			m_PlayerLocation[6].X = XPanel(f.X[6]) ;
			m_PlayerLocation[6].Y = YPanel(f.Y[6]) ;
			pictureP8.Location = m_PlayerLocation[6] ;
			m_PlayerLocation[7].X = XPanel(f.X[7]) ;
			m_PlayerLocation[7].Y = YPanel(f.Y[7]) ;
			pictureP9.Location = m_PlayerLocation[7] ;
			m_PlayerLocation[8].X = XPanel(f.X[8]) ;
			m_PlayerLocation[8].Y = YPanel(f.Y[8]) ;
			pictureP10.Location = m_PlayerLocation[8] ;
			m_PlayerLocation[9].X = XPanel(f.X[9]) ;
			m_PlayerLocation[9].Y = YPanel(f.Y[9]) ;
			pictureP11.Location = m_PlayerLocation[9] ;
			// Picks the opponent formation facing the one shown: special slots below 10 are used
			// as they are, while 69 - index swaps offensive and defensive and reflects the ball
			// zone through the centre. Example: offensive zone 2 is index 12, and 69 - 12 = 57 is
			// defensive zone 22 (57 - 35).
			int index;
			if(m_ActiveFormationIndex<10)
				index = m_ActiveFormationIndex;
			else
				index = 69 - m_ActiveFormationIndex;
			// The opponent is redrawn only while it is shown, so a hidden opponent keeps its old
			// icon positions.
			if(checkRival.Checked)
			{
				RivalToPanel(m_RivalFormationFile.Formations[index]);
			}
		}

		/// <summary>
		/// Animates the players from where they stand to the positions of formation f in 30 equal
		/// steps, then places them exactly on their targets.
		/// </summary>
		private void RunOnPanel(CFormation f)
		{
			// With the opponent shown, both teams are animated together in RivalRunOnPanel, with
			// the opponent formation chosen by the same 69 - index rule as ToPanel.
			if(checkRival.Checked)
			{
				int index;
				if(m_ActiveFormationIndex<10)
					index = m_ActiveFormationIndex;
				else
					index = 69 - m_ActiveFormationIndex;
				RivalRunOnPanel(f, m_RivalFormationFile.Formations[index]);
				return ;
			}
			// The old positions become the starting points and the new targets are written into
			// m_PlayerLocation before any frame is drawn.
			for(int i=0;i<10;i++)
			{
				m_PlayerStart[i].X = m_PlayerLocation[i].X;
				m_PlayerStart[i].Y = m_PlayerLocation[i].Y;
				m_PlayerLocation[i].X = XPanel(f.X[i]) ;
				m_PlayerLocation[i].Y = YPanel(f.Y[i]) ;
				// Example: from X=100 to X=130 the step is 1.0, so frames 0 to 29 show X=100 to
				// 129.
				m_PlayerDX[i] = (m_PlayerLocation[i].X - m_PlayerStart[i].X) / 30.0;
				m_PlayerDY[i] = (m_PlayerLocation[i].Y - m_PlayerStart[i].Y) / 30.0;
			}
			// The in-between frames use j from 0 to 29 and truncate to whole pixels, so the last
			// frame stops short of the target.
			for(int j=0;j<30;j++)
			{
				for(int i=0;i<10;i++)
				{
					m_PlayerRunLoc[i].X = (int)(m_PlayerStart[i].X + m_PlayerDX[i] * j) ;
					m_PlayerRunLoc[i].Y = (int)(m_PlayerStart[i].Y + m_PlayerDY[i] * j) ;
				}
				pictureP2.Location = m_PlayerRunLoc[0] ;
				pictureP3.Location = m_PlayerRunLoc[1] ;
				pictureP4.Location = m_PlayerRunLoc[2] ;
				pictureP5.Location = m_PlayerRunLoc[3] ;
				pictureP6.Location = m_PlayerRunLoc[4] ;
				pictureP7.Location = m_PlayerRunLoc[5] ;
				pictureP8.Location = m_PlayerRunLoc[6] ;
				pictureP9.Location = m_PlayerRunLoc[7] ;
				pictureP10.Location = m_PlayerRunLoc[8] ;
				pictureP11.Location = m_PlayerRunLoc[9] ;
			}
			// Final placement fixes any shortfall or rounding left by the frames.
			pictureP2.Location = m_PlayerLocation[0] ;
			pictureP3.Location = m_PlayerLocation[1] ;
			pictureP4.Location = m_PlayerLocation[2] ;
			pictureP5.Location = m_PlayerLocation[3] ;
			pictureP6.Location = m_PlayerLocation[4] ;
			pictureP7.Location = m_PlayerLocation[5] ;
			pictureP8.Location = m_PlayerLocation[6] ;
			pictureP9.Location = m_PlayerLocation[7] ;
			pictureP10.Location = m_PlayerLocation[8] ;
			pictureP11.Location = m_PlayerLocation[9] ;
			return ;
		}

		/// <summary>
		/// Places the opponent icons from its formation turned half a circle: X becomes 224 -
		/// XPanel and Y becomes 324 - YPanel, 224 and 324 being the largest icon positions in the
		/// 240 by 340 panel. Example: XPanel 20 gives opponent X 204.
		/// </summary>
		private void RivalToPanel(CFormation f)
		{
			m_RivalLocation[0].X = 224 - XPanel(f.X[0]) ;
			m_RivalLocation[0].Y = 324 - YPanel(f.Y[0]) ;
			pictureR2.Location = m_RivalLocation[0] ;
			m_RivalLocation[1].X = 224 - XPanel(f.X[1]) ;
			m_RivalLocation[1].Y = 324 - YPanel(f.Y[1]) ;
			pictureR3.Location = m_RivalLocation[1] ;
			m_RivalLocation[2].X = 224 - XPanel(f.X[2]) ;
			m_RivalLocation[2].Y = 324 - YPanel(f.Y[2]) ;
			pictureR4.Location = m_RivalLocation[2] ;
			m_RivalLocation[3].X = 224 - XPanel(f.X[3]) ;
			m_RivalLocation[3].Y = 324 - YPanel(f.Y[3]) ;
			pictureR5.Location = m_RivalLocation[3] ;
			m_RivalLocation[4].X = 224 - XPanel(f.X[4]) ;
			m_RivalLocation[4].Y = 324 - YPanel(f.Y[4]) ;
			pictureR6.Location = m_RivalLocation[4] ;
			m_RivalLocation[5].X = 224 - XPanel(f.X[5]) ;
			m_RivalLocation[5].Y = 324 - YPanel(f.Y[5]) ;
			pictureR7.Location = m_RivalLocation[5] ;
			m_RivalLocation[6].X = 224 - XPanel(f.X[6]) ;
			m_RivalLocation[6].Y = 324 - YPanel(f.Y[6]) ;
			pictureR8.Location = m_RivalLocation[6] ;
			m_RivalLocation[7].X = 224 - XPanel(f.X[7]) ;
			m_RivalLocation[7].Y = 324 - YPanel(f.Y[7]) ;
			pictureR9.Location = m_RivalLocation[7] ;
			m_RivalLocation[8].X = 224 - XPanel(f.X[8]) ;
			m_RivalLocation[8].Y = 324 - YPanel(f.Y[8]) ;
			pictureR10.Location = m_RivalLocation[8] ;
			m_RivalLocation[9].X = 224 - XPanel(f.X[9]) ;
			m_RivalLocation[9].Y = 324 - YPanel(f.Y[9]) ;
			pictureR11.Location = m_RivalLocation[9] ;
		}

		/// <summary>
		/// Same 30-step animation as RunOnPanel, but moves the own players to f and the opponent to
		/// rf (turned half a circle) in the same frames.
		/// </summary>
		private void RivalRunOnPanel(CFormation f, CFormation rf)
		{
			for(int i=0;i<10;i++)
			{
				m_PlayerStart[i].X = m_PlayerLocation[i].X;
				m_PlayerStart[i].Y = m_PlayerLocation[i].Y;
				m_PlayerLocation[i].X = XPanel(f.X[i]) ;
				m_PlayerLocation[i].Y = YPanel(f.Y[i]) ;
				m_PlayerDX[i] = (m_PlayerLocation[i].X - m_PlayerStart[i].X) / 30.0;
				m_PlayerDY[i] = (m_PlayerLocation[i].Y - m_PlayerStart[i].Y) / 30.0;
				m_RivalStart[i].X = m_RivalLocation[i].X;
				m_RivalStart[i].Y = m_RivalLocation[i].Y;
				m_RivalLocation[i].X = 224 - XPanel(rf.X[i]) ;
				m_RivalLocation[i].Y = 324 - YPanel(rf.Y[i]) ;
				m_RivalDX[i] = (m_RivalLocation[i].X - m_RivalStart[i].X) / 30.0;
				m_RivalDY[i] = (m_RivalLocation[i].Y - m_RivalStart[i].Y) / 30.0;
			}
			for(int j=0;j<30;j++)
			{
				for(int i=0;i<10;i++)
				{
					m_PlayerRunLoc[i].X = (int)(m_PlayerStart[i].X + m_PlayerDX[i] * j) ;
					m_PlayerRunLoc[i].Y = (int)(m_PlayerStart[i].Y + m_PlayerDY[i] * j) ;
					m_RivalRunLoc[i].X = (int)(m_RivalStart[i].X + m_RivalDX[i] * j) ;
					m_RivalRunLoc[i].Y = (int)(m_RivalStart[i].Y + m_RivalDY[i] * j) ;
				}
				pictureP2.Location = m_PlayerRunLoc[0];
				pictureP3.Location = m_PlayerRunLoc[1];
				pictureP4.Location = m_PlayerRunLoc[2];
				pictureP5.Location = m_PlayerRunLoc[3];
				pictureP6.Location = m_PlayerRunLoc[4];
				pictureP7.Location = m_PlayerRunLoc[5];
				pictureP8.Location = m_PlayerRunLoc[6];
				pictureP9.Location = m_PlayerRunLoc[7];
				pictureP10.Location = m_PlayerRunLoc[8];
				pictureP11.Location = m_PlayerRunLoc[9];
				pictureR2.Location = m_RivalRunLoc[0];
				pictureR3.Location = m_RivalRunLoc[1];
				pictureR4.Location = m_RivalRunLoc[2];
				pictureR5.Location = m_RivalRunLoc[3];
				pictureR6.Location = m_RivalRunLoc[4];
				pictureR7.Location = m_RivalRunLoc[5];
				pictureR8.Location = m_RivalRunLoc[6];
				pictureR9.Location = m_RivalRunLoc[7];
				pictureR10.Location = m_RivalRunLoc[8];
				pictureR11.Location = m_RivalRunLoc[9];
			}
			pictureP2.Location = m_PlayerLocation[0];
			pictureP3.Location = m_PlayerLocation[1];
			pictureP4.Location = m_PlayerLocation[2];
			pictureP5.Location = m_PlayerLocation[3];
			pictureP6.Location = m_PlayerLocation[4];
			pictureP7.Location = m_PlayerLocation[5];
			pictureP8.Location = m_PlayerLocation[6];
			pictureP9.Location = m_PlayerLocation[7];
			pictureP10.Location = m_PlayerLocation[8];
			pictureP11.Location = m_PlayerLocation[9];
			pictureR2.Location = m_RivalLocation[0];
			pictureR3.Location = m_RivalLocation[1];
			pictureR4.Location = m_RivalLocation[2];
			pictureR5.Location = m_RivalLocation[3];
			pictureR6.Location = m_RivalLocation[4];
			pictureR7.Location = m_RivalLocation[5];
			pictureR8.Location = m_RivalLocation[6];
			pictureR9.Location = m_RivalLocation[7];
			pictureR10.Location = m_RivalLocation[8];
			pictureR11.Location = m_RivalLocation[9];
			return ;
		}

		/// <summary>
		/// Copies the left-hand controls into the file object; positions are not copied here
		/// because every edit already writes them into the active formation.
		/// </summary>
		private void FromPanel(CFormationFile file)
		{
			file.BasicString=comboBasicForm.Text;
			file.ExpulsionString=textExpulsion.Text;
			// SelectedIndex is -1 when no item has been chosen, and that value is stored as it is.
			file.Mentality = domainMentality.SelectedIndex;
			// This field is always written as 0.
			file.Unknown3 = 0;
			// Roles are read from all ten role controls, including those disabled for a lower
			// player count.
			file.NPlayers = (int)numericNPlayers.Value;
			file.Roles[0] = domainPos2.SelectedIndex;
			file.Roles[1] = domainPos3.SelectedIndex;
			file.Roles[2] = domainPos4.SelectedIndex;
			file.Roles[3] = domainPos5.SelectedIndex;
			file.Roles[4] = domainPos6.SelectedIndex;
			file.Roles[5] = domainPos7.SelectedIndex;
			file.Roles[6] = domainPos8.SelectedIndex;
			file.Roles[7] = domainPos9.SelectedIndex;
			file.Roles[8] = domainPos10.SelectedIndex;
			file.Roles[9] = domainPos11.SelectedIndex;
		}

		/// <summary>
		/// Converts the ten icon positions back to formation coordinates with XFormation/YFormation
		/// and writes them into the given formation, in the same index order as ToPanel.
		/// </summary>
		private void FromPanel(CFormation formation)
		{
			formation.X[0] = XFormation(pictureP2.Location.X) ;
			formation.Y[0] = YFormation(pictureP2.Location.Y) ;
			formation.X[1] = XFormation(pictureP3.Location.X) ;
			formation.Y[1] = YFormation(pictureP3.Location.Y) ;
			formation.X[2] = XFormation(pictureP4.Location.X) ;
			formation.Y[2] = YFormation(pictureP4.Location.Y) ;
			formation.X[3] = XFormation(pictureP5.Location.X) ;
			formation.Y[3] = YFormation(pictureP5.Location.Y) ;
			formation.X[4] = XFormation(pictureP6.Location.X) ;
			formation.Y[4] = YFormation(pictureP6.Location.Y) ;
			formation.X[5] = XFormation(pictureP7.Location.X) ;
			formation.Y[5] = YFormation(pictureP7.Location.Y) ;
			formation.X[6] = XFormation(pictureP8.Location.X) ;
			formation.Y[6] = YFormation(pictureP8.Location.Y) ;
			formation.X[7] = XFormation(pictureP9.Location.X) ;
			formation.Y[7] = YFormation(pictureP9.Location.Y) ;
			formation.X[8] = XFormation(pictureP10.Location.X) ;
			formation.Y[8] = YFormation(pictureP10.Location.Y) ;
			formation.X[9] = XFormation(pictureP11.Location.X) ;
			formation.Y[9] = YFormation(pictureP11.Location.Y) ;
		}

		/// <summary>
		/// Asks for a formation file and hands the chosen name to LoadFormationFile; Cancel leaves
		/// the current file open.
		/// </summary>
		private void menuOpen_Click(object sender, System.EventArgs e)
		{
			// The start folder is relative to the process's working directory.
			openFileDialog.InitialDirectory = "..\\Formation" ;
			openFileDialog.Filter = "Formation files (*.kpr)|*.kpr" ;
			openFileDialog.FilterIndex = 1 ;
			openFileDialog.RestoreDirectory = true ;
			openFileDialog.Title = "Open Formation Files" ;

			if(openFileDialog.ShowDialog() == DialogResult.OK)
			{
				m_FileName = openFileDialog.FileName;
				LoadFormationFile();
			}
		}
		/// <summary>
		/// Reads m_FileName into m_FormationFile and, if Load accepts it, fills the controls and
		/// turns editing on.
		/// </summary>
		private void LoadFormationFile()
		{
			// An empty name does nothing.
			if(m_FileName.Length == 0)
				return ;
			// The stream is opened before the try, so a file that can't be opened throws out of
			// this method instead of reaching the error message.
			m_FileStream = new FileStream(m_FileName, FileMode.Open, FileAccess.Read) ;
			BinaryReader stream = new BinaryReader(m_FileStream) ;
			// The view state is reset before loading, so the new file always opens on the centre
			// ball zone of the offensive group with nothing selected or copied.
			InitializeVariables() ;
			try
			{
				// When Load returns false, nothing is enabled and the form stays as it was.
				if(m_FormationFile.Load(stream))
				{
					m_OpenFileFlag = true ;
					// The ball is drawn first at the centre location set by InitializeVariables.
					BallOnPanel();
					ToPanel(m_FormationFile);
					menuClose.Enabled = true ;
					menuSave.Enabled = true ;
					menuSaveAs.Enabled = true ;
					menuLoad.Enabled = true ;
					panelLeft.Enabled = true ;
					panelMiddle.Enabled = true ;
					panelField.Enabled = true ;
					this.Text = "Tactic Master - " + m_FileName;
					// Built after ToPanel because the mirror table depends on the basic formation
					// and player count just loaded.
					DefineMirrorTable(comboBasicForm.SelectedIndex);
				}
			}
			catch (Exception e) when (e is EndOfStreamException || e is ArgumentOutOfRangeException)
			{
				// A truncated file, or one with a value the controls don't hold, is refused and the
				// editor is left closed.
				Win32.MessageBox(0, "Invalid formation file", "Tactic Master Error", 0);
				// Close also disables the menus and panels.
				menuClose_Click(this, EventArgs.Empty);
			}
			finally
			{
				// Both the reader and the stream are closed whether Load fails, succeeds or throws.
				stream.Close();
				m_FileStream.Close() ;
			}
		}
		/// <summary>
		/// Resets the view state only; the file objects and their contents are left as they are.
		/// </summary>
		private void InitializeVariables()
		{
			// Ball back in the centre zone where the designer puts it, offensive set, first
			// special slot, no drag, no selection and nothing copied.
			m_BallPosition = 12 ;
			m_BallLocation = new Point(111, 161) ;
			m_FormationGroup = 0 ;
			m_SpecialFormation = 0 ;
			// With group 0 and ball zone 12 the active index becomes 22.
			ComputeActiveFormationIndex() ;
			m_MovingPlayerIndex = -1 ;
			// Restores every icon's normal image as well as clearing the flags.
			DeselectAllPlayers() ;
			m_CopyFormation = new CFormation() ;
			m_CopyFormationFlag = false ;
		}
		/// <summary>
		/// Moves the dragged players when the pointer is over the field, not over an icon; mouse
		/// events over an icon go to that icon's own handler.
		/// </summary>
		private void panelField_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(m_MovingPlayerIndex != -1)
			{
				MoveAllSelectedPlayersField(e , m_MovingPicture, m_MovingPlayerIndex);
			}
		}

		/// <summary>
		/// Both buttons move the ball to the click point and choose the ball zone; the right button
		/// animates the players to the new formation, the left button places them at once.
		/// </summary>
		private void panelField_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The 8-pixel offset centres the 16-pixel ball icon on the click point.
			m_BallLocation.X = e.X - 8 ;
			m_BallLocation.Y = e.Y - 8 ;
			BallOnPanel();
			if(e.Button == MouseButtons.Right)
			{
				// Column and row are counted from the right and from the bottom. Example: a click
				// at (120, 170) gives 120/48 = 2 and 170/68 = 2, so x = 2, y = 2 and zone 12, the
				// centre.
				int x = (4 - e.X/48) ;
				int y = (4 - e.Y/68) ;
				m_BallPosition = y * 5 + x ;
				ComputeActiveFormationIndex() ;
				// In the special group the index ignores the ball zone, so clicking there runs to
				// the same special formation.
				RunOnPanel(m_FormationFile.Formations[m_ActiveFormationIndex]);
			}
			if(e.Button == MouseButtons.Left)
			{
				int x = (4 - e.X/48) ;
				int y = (4 - e.Y/68) ;
				m_BallPosition = y * 5 + x ;
				ComputeActiveFormationIndex() ;
				ToPanel(m_FormationFile.Formations[m_ActiveFormationIndex]);
			}
		}

		/// <summary>
		/// Each icon's MouseDown handler passes its own picture and its index (0 for pictureP2 up
		/// to 9 for pictureP11) to ManageMouseDownOnPlayer.
		/// </summary>
		private void pictureP2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ManageMouseDownOnPlayer(e , pictureP2 , 0);
		}

		private void pictureP3_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ManageMouseDownOnPlayer(e , pictureP3 , 1);
		}

		private void pictureP4_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ManageMouseDownOnPlayer(e , pictureP4 , 2);
		}

		private void pictureP5_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ManageMouseDownOnPlayer(e , pictureP5 , 3);
		}

		private void pictureP6_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ManageMouseDownOnPlayer(e , pictureP6 , 4);
		}

		private void pictureP7_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ManageMouseDownOnPlayer(e , pictureP7 , 5);
		}

		private void pictureP8_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ManageMouseDownOnPlayer(e , pictureP8 , 6);
		}

		private void pictureP9_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ManageMouseDownOnPlayer(e , pictureP9 , 7);
		}

		private void pictureP10_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ManageMouseDownOnPlayer(e , pictureP10 , 8);
		}

		private void pictureP11_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ManageMouseDownOnPlayer(e , pictureP11 , 9);
		}

		/// <summary>
		/// Changing the group turns the special selector on only for group 2 and redraws the
		/// formation the new group and ball zone point to.
		/// </summary>
		private void domainOffDefSpec_SelectedItemChanged(object sender, System.EventArgs e)
		{
			m_FormationGroup = domainOffDefSpec.SelectedIndex ;
			switch(m_FormationGroup)
			{
				case 0:
					domainSpecial.Enabled = false ;
					break ;
				case 1:
					domainSpecial.Enabled = false ;
					break ;
				case 2:
					domainSpecial.Enabled = true ;
					break ;
			}
			// The ball zone is kept, so switching between offensive and defensive shows the same
			// zone in the other group.
			ComputeActiveFormationIndex() ;
			ToPanel(m_FormationFile.Formations[m_ActiveFormationIndex]) ;
		}

		private void EnableBallPosition()
		{
		}

		private void DisableBallPosition()
		{
		}

		/// <summary>
		/// XPanel and XFormation round-trip: XPanel(5) gives 15670/140 - 8 = 103, and
		/// XFormation(103) gives 70 - 15660/240 = 70 - 65 = 5.
		/// </summary>
		public int XPanel(int xf)
		{
			// Maps formation X (-70..70, 0 at centre) to the picture's left edge in the 240-wide
			// panel, flipped so larger X is further left; the +70 rounds the division and -8
			// centres the 16-pixel icon. Example: xf=70 gives (0*240+70)/140-8 = -8; xf=0 gives
			// (16800+70)/140-8 = 112.
			return ((70 - xf) * 240 + 70) / 140 - 8 ;
		}
		public int YPanel(int yf)
		{
			// Maps formation Y (-110..110, 0 at centre) to the picture's top edge in the 340-high
			// panel, flipped so larger Y is higher up; +110 rounds and -8 centres the icon.
			// Example: yf=110 gives 110/220-8 = -8; yf=0 gives (37400+110)/220-8 = 162.
			return ((110 - yf) * 340 + 110) / 220 - 8 ;
		}
		public int XFormation(int xp)
		{
			// Inverse of XPanel: undoes the -8 offset, rescales 240 pixels to 140 units with
			// rounding (+120), and flips back to 0 at centre. Example: xp=104 gives
			// 70 - (112*140+120)/240 = 70 - 65 = 5.
			return 70 - ((xp + 8) * 140 + (240 / 2))/ 240 ;
		}
		public int YFormation(int yp)
		{
			// Inverse of YPanel: undoes the -8 offset, rescales 340 pixels to 220 units with
			// rounding (+170), and flips back to 0 at centre. Example: yp=154 gives
			// 110 - (162*220+170)/340 = 110 - 105 = 5.
			return 110 - ((yp + 8 )* 220 + (340 / 2))/ 340  ;
		}

		/// <summary>
		/// Turns group, ball zone and special slot into an index into Formations; any other group
		/// value leaves the index as it was.
		/// </summary>
		public void ComputeActiveFormationIndex()
		{
			switch(m_FormationGroup)
			{
				// Example: ball zone 7 gives 17 in the offensive group and 42 in the defensive
				// group.
				case 0:
					m_ActiveFormationIndex = m_BallPosition + 10 ;
					break ;
				case 1:
					m_ActiveFormationIndex = m_BallPosition + 35 ;
					break ;
				case 2:
					m_ActiveFormationIndex = m_SpecialFormation ;
					break ;
				default:
					break ;
			}
		}

		/// <summary>
		/// In this series of handlers, buttonN sets ball zone 24 - N and shows the formation for
		/// that zone.
		/// </summary>
		private void button0_Click(object sender, System.EventArgs e)
		{
			m_BallPosition = 24 ;
			ComputeActiveFormationIndex() ;
			ToPanel(m_FormationFile.Formations[m_ActiveFormationIndex]);
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			m_BallPosition = 23 ;
			ComputeActiveFormationIndex() ;
			ToPanel(m_FormationFile.Formations[m_ActiveFormationIndex]);
		}
		private void button2_Click(object sender, System.EventArgs e)
		{
			m_BallPosition = 22 ;
			ComputeActiveFormationIndex() ;
			ToPanel(m_FormationFile.Formations[m_ActiveFormationIndex]);
		}

		private void button3_Click(object sender, System.EventArgs e)
		{
			m_BallPosition = 21 ;
			ComputeActiveFormationIndex() ;
			ToPanel(m_FormationFile.Formations[m_ActiveFormationIndex]);
		}

		private void button4_Click(object sender, System.EventArgs e)
		{
			m_BallPosition = 20 ;
			ComputeActiveFormationIndex() ;
			ToPanel(m_FormationFile.Formations[m_ActiveFormationIndex]);
		}

		private void button5_Click(object sender, System.EventArgs e)
		{
			m_BallPosition = 19 ;
			ComputeActiveFormationIndex() ;
			ToPanel(m_FormationFile.Formations[m_ActiveFormationIndex]);
		}

		private void button6_Click(object sender, System.EventArgs e)
		{
			m_BallPosition = 18 ;
			ComputeActiveFormationIndex() ;
			ToPanel(m_FormationFile.Formations[m_ActiveFormationIndex]);
		}

		private void button7_Click(object sender, System.EventArgs e)
		{
			m_BallPosition = 17 ;
			ComputeActiveFormationIndex() ;
			ToPanel(m_FormationFile.Formations[m_ActiveFormationIndex]);
		}

		private void button8_Click(object sender, System.EventArgs e)
		{
			m_BallPosition = 16 ;
			ComputeActiveFormationIndex() ;
			ToPanel(m_FormationFile.Formations[m_ActiveFormationIndex]);
		}

		private void button9_Click(object sender, System.EventArgs e)
		{
			m_BallPosition = 15 ;
			ComputeActiveFormationIndex() ;
			ToPanel(m_FormationFile.Formations[m_ActiveFormationIndex]);
		}

		private void button10_Click(object sender, System.EventArgs e)
		{
			m_BallPosition = 14 ;
			ComputeActiveFormationIndex() ;
			ToPanel(m_FormationFile.Formations[m_ActiveFormationIndex]);
		}

		private void button11_Click(object sender, System.EventArgs e)
		{
			m_BallPosition = 13 ;
			ComputeActiveFormationIndex() ;
			ToPanel(m_FormationFile.Formations[m_ActiveFormationIndex]);
		}

		private void button12_Click(object sender, System.EventArgs e)
		{
			m_BallPosition = 12 ;
			ComputeActiveFormationIndex() ;
			ToPanel(m_FormationFile.Formations[m_ActiveFormationIndex]);
		}

		private void button13_Click(object sender, System.EventArgs e)
		{
			m_BallPosition = 11 ;
			ComputeActiveFormationIndex() ;
			ToPanel(m_FormationFile.Formations[m_ActiveFormationIndex]);
		}

		private void button14_Click(object sender, System.EventArgs e)
		{
			m_BallPosition = 10 ;
			ComputeActiveFormationIndex() ;
			ToPanel(m_FormationFile.Formations[m_ActiveFormationIndex]);
		}

		private void button15_Click(object sender, System.EventArgs e)
		{
			m_BallPosition = 9 ;
			ComputeActiveFormationIndex() ;
			ToPanel(m_FormationFile.Formations[m_ActiveFormationIndex]);
		}

		private void button16_Click(object sender, System.EventArgs e)
		{
			m_BallPosition = 8 ;
			ComputeActiveFormationIndex() ;
			ToPanel(m_FormationFile.Formations[m_ActiveFormationIndex]);
		}

		private void button17_Click(object sender, System.EventArgs e)
		{
			m_BallPosition = 7 ;
			ComputeActiveFormationIndex() ;
			ToPanel(m_FormationFile.Formations[m_ActiveFormationIndex]);
		}

		private void button18_Click(object sender, System.EventArgs e)
		{
			m_BallPosition = 6 ;
			ComputeActiveFormationIndex() ;
			ToPanel(m_FormationFile.Formations[m_ActiveFormationIndex]);
		}

		private void button19_Click(object sender, System.EventArgs e)
		{
			m_BallPosition = 5 ;
			ComputeActiveFormationIndex() ;
			ToPanel(m_FormationFile.Formations[m_ActiveFormationIndex]);
		}

		private void button20_Click(object sender, System.EventArgs e)
		{
			m_BallPosition = 4 ;
			ComputeActiveFormationIndex() ;
			ToPanel(m_FormationFile.Formations[m_ActiveFormationIndex]);
		}

		private void button21_Click(object sender, System.EventArgs e)
		{
			m_BallPosition = 3 ;
			ComputeActiveFormationIndex() ;
			ToPanel(m_FormationFile.Formations[m_ActiveFormationIndex]);
		}

		private void button22_Click(object sender, System.EventArgs e)
		{
			m_BallPosition = 2 ;
			ComputeActiveFormationIndex() ;
			ToPanel(m_FormationFile.Formations[m_ActiveFormationIndex]);
		}

		private void button23_Click(object sender, System.EventArgs e)
		{
			m_BallPosition = 1 ;
			ComputeActiveFormationIndex() ;
			ToPanel(m_FormationFile.Formations[m_ActiveFormationIndex]);
		}

		private void button24_Click(object sender, System.EventArgs e)
		{
			m_BallPosition = 0 ;
			ComputeActiveFormationIndex() ;
			ToPanel(m_FormationFile.Formations[m_ActiveFormationIndex]);
		}

		/// <summary>
		/// Maps the selector's third item to special slot 8 and shows that special formation.
		/// </summary>
		private void domainSpecial_SelectedItemChanged(object sender, System.EventArgs e)
		{
			if(domainSpecial.SelectedIndex == 2)
				m_SpecialFormation = 8 ;
			else
				m_SpecialFormation = domainSpecial.SelectedIndex ;
			ComputeActiveFormationIndex() ;
			ToPanel(m_FormationFile.Formations[m_ActiveFormationIndex]);
		}

		/// <summary>
		/// Shows one icon and enables one role control for each outfield player: P2 to P6 always,
		/// then one more for each count from 6 up to 10. Example: a count of 8 shows P2 to P9 and
		/// hides P10 and P11.
		/// </summary>
		private void numericNPlayers_ValueChanged(object sender, System.EventArgs e)
		{
			// The count goes straight into the file object, so it is saved even without FromPanel.
			m_FormationFile.NPlayers = (int)numericNPlayers.Value ;
			// Everything above the first five is hidden first, so lowering the count hides the
			// extra icons again.
			pictureP2.Visible = true ;
			pictureP2.Enabled = true ;
			pictureP3.Visible = true ;
			pictureP3.Enabled = true ;
			pictureP4.Visible = true ;
			pictureP4.Enabled = true ;
			pictureP5.Visible = true ;
			pictureP5.Enabled = true ;
			pictureP6.Visible = true ;
			pictureP6.Enabled = true ;
			pictureP7.Visible = false ;
			pictureP7.Enabled = false ;
			pictureP8.Visible = false ;
			pictureP8.Enabled = false ;
			pictureP9.Visible = false ;
			pictureP9.Enabled = false ;
			pictureP10.Visible = false ;
			pictureP10.Enabled = false ;
			pictureP11.Visible = false ;
			pictureP11.Enabled = false ;
			domainPos2.Enabled = true ;
			domainPos3.Enabled = true ;
			domainPos4.Enabled = true ;
			domainPos5.Enabled = true ;
			domainPos6.Enabled = true ;
			domainPos7.Enabled = false ;
			domainPos8.Enabled = false ;
			domainPos9.Enabled = false ;
			domainPos10.Enabled = false ;
			domainPos11.Enabled = false ;
			// The control's minimum is 6, so this first level is always reached through the
			// control.
			if(m_FormationFile.NPlayers >= 6)
			{
				pictureP7.Visible = true ;
				pictureP7.Enabled = true ;
				domainPos7.Enabled = true ;
				if(m_FormationFile.NPlayers >= 7)
				{
					pictureP8.Visible = true ;
					pictureP8.Enabled = true ;
					domainPos8.Enabled = true ;
					if(m_FormationFile.NPlayers >= 8)
					{
						pictureP9.Visible = true ;
						pictureP9.Enabled = true ;
						domainPos9.Enabled = true ;
						if(m_FormationFile.NPlayers >= 9)
						{
							pictureP10.Visible = true ;
							pictureP10.Enabled = true ;
							domainPos10.Enabled = true ;
							if(m_FormationFile.NPlayers >= 10)
							{
								pictureP11.Visible = true ;
								pictureP11.Enabled = true ;
								domainPos11.Enabled = true ;
							}
						}
					}
				}
			}
		}

		private void numericTailIndex_ValueChanged(object sender, System.EventArgs e)
		{
		}

		private void numericTailValue_ValueChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Turns editing off and copies the controls into the file object; the file object is kept
		/// in memory.
		/// </summary>
		private void menuClose_Click(object sender, System.EventArgs e)
		{
			m_OpenFileFlag = false ;
			menuClose.Enabled = false ;
			menuSave.Enabled = false ;
			menuSaveAs.Enabled = false ;
			menuLoad.Enabled = false ;
			panelLeft.Enabled = false ;
			panelMiddle.Enabled = false ;
			panelField.Enabled = false ;
			// Also runs after a failed load, so whatever the controls held is copied into
			// m_FormationFile.
			FromPanel(m_FormationFile) ;
			this.Text = "Tactic Master";
		}

		/// <summary>
		/// Writes the file object to m_FileName, replacing the old contents.
		/// </summary>
		private void menuSave_Click(object sender, System.EventArgs e)
		{
			// Only the left-hand controls need copying here; positions were already written into
			// the formations as they were edited.
			FromPanel(m_FormationFile) ;
			// FileMode.Create truncates an existing file before the writer runs.
			m_FileStream = new FileStream(m_FileName, FileMode.Create, FileAccess.Write) ;
			BinaryWriter stream = new BinaryWriter(m_FileStream) ;
			m_FormationFile.Save(stream) ;
			stream.Close();
			m_FileStream.Close() ;
		}

		/// <summary>
		/// Copies the controls first, even if the dialog is cancelled, so Cancel still updates the
		/// file object in memory.
		/// </summary>
		private void menuSaveAs_Click(object sender, System.EventArgs e)
		{
			FromPanel(m_FormationFile) ;
			saveFileDialog.Filter = "Formation files (*.kpr)|*.kpr" ;
			saveFileDialog.FilterIndex = 1 ;
			saveFileDialog.Title = "Save Formation File" ;
			if(saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				// From here on Save writes to the new name, though the window title still shows
				// the old one.
				m_FileName = saveFileDialog.FileName;
				m_FileStream = new FileStream(m_FileName, FileMode.Create, FileAccess.Write) ;
				BinaryWriter stream = new BinaryWriter(m_FileStream) ;
				m_FormationFile.Save(stream) ;
				stream.Close();
				m_FileStream.Close() ;
			}
		}

		private void menuExit_Click(object sender, System.EventArgs e)
		{
			Application.Exit();
		}

		private void menuAbout_Click(object sender, System.EventArgs e)
		{
			Win32.MessageBox(0, "Release 1.0 by Selterel Ellerix", "About Tactic Master", 0) ;
		}

		/// <summary>
		/// Copies the positions currently shown into the copy buffer and marks it as filled.
		/// </summary>
		private void buttonCopy_Click(object sender, System.EventArgs e)
		{
			FromPanel(m_CopyFormation);
			m_CopyFormationFlag = true;
		}

		/// <summary>
		/// Without a prior copy nothing happens.
		/// </summary>
		private void buttonPaste_Click(object sender, System.EventArgs e)
		{
			if(m_CopyFormationFlag == true)
			{
				// The buffer is drawn first and then read back from the icons into the active
				// formation, so the paste lands in whichever formation is shown now.
				ToPanel(m_CopyFormation) ;
				FromPanel(m_FormationFile.Formations[m_ActiveFormationIndex]);
			}
		}

		/// <summary>
		/// Reflects one icon left to right, x becoming 224 - x kept within 0..224, and moves it at
		/// once.
		/// </summary>
		public void MirrorPlayerOnPanel(PictureBox p)
		{
			int x = 224 - p.Location.X ;
			int y = p.Location.Y;
			if(x<0)
				x = 0 ;
			if(x>=224)
				x=224;
			p.Location = new Point(x,y);
		}
		/// <summary>
		/// Nudges players by (x, y) pixels: every player if none is selected, otherwise only the
		/// selected ones. The result is written into the active formation.
		/// </summary>
		public void MoveAllTeamOnPanel(int x, int y)
		{
			// Stays true only if no player is selected.
			bool flag = true ;
			for(int i=0;i<10;i++)
			{
				flag = flag && (!m_PlayerSelectionFlag[i]) ;
			}
			if(flag)
			{
				MovePlayer(pictureP2 , 0, x, y);
				MovePlayer(pictureP3 , 1, x, y);
				MovePlayer(pictureP4 , 2, x, y);
				MovePlayer(pictureP5 , 3, x, y);
				MovePlayer(pictureP6 , 4, x, y);
				MovePlayer(pictureP7 , 5, x, y);
				MovePlayer(pictureP8 , 6, x, y);
				MovePlayer(pictureP9 , 7, x, y);
				MovePlayer(pictureP10 , 8, x, y);
				MovePlayer(pictureP11 , 9, x, y);
				// MovePlayer clamps each player to the field on its own, so players already at an
				// edge stay there while the others move on.
				FromPanel(m_FormationFile.Formations[m_ActiveFormationIndex]);
			}
			else
			{
				MovePlayerIfSelected(pictureP2 , 0, x, y);
				MovePlayerIfSelected(pictureP3 , 1, x, y);
				MovePlayerIfSelected(pictureP4 , 2, x, y);
				MovePlayerIfSelected(pictureP5 , 3, x, y);
				MovePlayerIfSelected(pictureP6 , 4, x, y);
				MovePlayerIfSelected(pictureP7 , 5, x, y);
				MovePlayerIfSelected(pictureP8 , 6, x, y);
				MovePlayerIfSelected(pictureP9 , 7, x, y);
				MovePlayerIfSelected(pictureP10 , 8, x, y);
				MovePlayerIfSelected(pictureP11 , 9, x, y);
				FromPanel(m_FormationFile.Formations[m_ActiveFormationIndex]);
			}
		}

		/// <summary>
		/// The four arrow buttons nudge by 8 pixels; the panel's X runs opposite to formation X, so
		/// left lowers panel X and raises formation X.
		/// </summary>
		private void buttonLeft_Click(object sender, System.EventArgs e)
		{
			MoveAllTeamOnPanel(-8,0);
		}

		private void buttonUp_Click(object sender, System.EventArgs e)
		{
			MoveAllTeamOnPanel(0,-8);
		}

		private void buttonRight_Click(object sender, System.EventArgs e)
		{
			MoveAllTeamOnPanel(8,0);
		}

		private void buttonDown_Click(object sender, System.EventArgs e)
		{
			MoveAllTeamOnPanel(0,8);
		}

		/// <summary>
		/// Mirrors the whole team left to right, swapping players by m_MirrorPlayer so roles keep
		/// their side; only a full ten outfield players is allowed.
		/// </summary>
		private void buttonMirror_Click(object sender, System.EventArgs e)
		{
			if(m_FormationFile.NPlayers != 10)
			{
				Win32.MessageBox(0, "Sorry, can't mirror with less of 10 players", "Tactic Master", 0);
			}
			else
			{
				// Every new position is worked out from the icons before any icon moves, so no
				// player reads a position already mirrored.
				for(int i=0;i<10;i++)
				{
					PrepareMirrorPlayer(i, m_MirrorPlayer[i]);
				}
				// Icons move only now, then the result is saved into the active formation.
				SetPlayerOnPanel();
				FromPanel(m_FormationFile.Formations[m_ActiveFormationIndex]);
			}
		}

		/// <summary>
		/// Each icon forwards its mouse moves with its own index; MoveAllSelectedPlayers acts only
		/// when that index is the drag leader.
		/// </summary>
		private void pictureP2_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			MoveAllSelectedPlayers(e , m_MovingPicture , 0);
		}

		private void pictureP3_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			MoveAllSelectedPlayers(e , m_MovingPicture, 1);
		}

		private void pictureP4_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			MoveAllSelectedPlayers(e , m_MovingPicture , 2);
		}

		private void pictureP5_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			MoveAllSelectedPlayers(e , m_MovingPicture , 3);
		}

		private void pictureP6_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			MoveAllSelectedPlayers(e , m_MovingPicture , 4);
		}

		private void pictureP7_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			MoveAllSelectedPlayers(e , m_MovingPicture , 5);
		}

		private void pictureP8_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			MoveAllSelectedPlayers(e , m_MovingPicture , 6);
		}

		private void pictureP9_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			MoveAllSelectedPlayers(e , m_MovingPicture , 7);
		}

		private void pictureP10_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			MoveAllSelectedPlayers(e , m_MovingPicture , 8);
		}

		private void pictureP11_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			MoveAllSelectedPlayers(e , m_MovingPicture , 9);
		}

		/// <summary>
		/// The help file is looked for by its relative name.
		/// </summary>
		private void menuHelpFile_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Help.ShowHelp(this , "IxlaVan.htm");
		}

		/// <summary>
		/// Reflects source player srcPlayer's current icon position left to right and stores it as
		/// destPlayer's new position in m_PlayerLocation, without moving any icon. Example: source
		/// X 40 gives destination X 184 at the same Y.
		/// </summary>
		private void PrepareMirrorPlayer(int destPlayer , int srcPlayer)
		{
			PictureBox p = new PictureBox() ;
			int x , y ;
			switch(srcPlayer)
			{
				case 0:
					p = pictureP2 ;
					break ;
				case 1:
					p = pictureP3 ;
					break ;
				case 2:
					p = pictureP4 ;
					break ;
				case 3:
					p = pictureP5 ;
					break ;
				case 4:
					p = pictureP6 ;
					break ;
				case 5:
					p = pictureP7 ;
					break ;
				case 6:
					p = pictureP8 ;
					break ;
				case 7:
					p = pictureP9 ;
					break ;
				case 8:
					p = pictureP10 ;
					break ;
				case 9:
					p = pictureP11 ;
					break ;
			}
			// Icon positions are between 0 and 224, so the reflection stays in that range as well;
			// the clamps keep it there in any case.
			x = 224 - p.Location.X ;
			y = p.Location.Y;
			if(x<0)
				x = 0 ;
			if(x>=224)
				x=224;
			m_PlayerLocation[destPlayer].X = x ;
			m_PlayerLocation[destPlayer].Y = y ;
		}

		/// <summary>
		/// Moves all ten icons to their m_PlayerLocation entries, the second step after
		/// PrepareMirrorPlayer.
		/// </summary>
		private void SetPlayerOnPanel()
		{
			pictureP2.Location = m_PlayerLocation[0] ;
			pictureP3.Location = m_PlayerLocation[1] ;
			pictureP4.Location = m_PlayerLocation[2] ;
			pictureP5.Location = m_PlayerLocation[3] ;
			pictureP6.Location = m_PlayerLocation[4] ;
			pictureP7.Location = m_PlayerLocation[5] ;
			pictureP8.Location = m_PlayerLocation[6] ;
			pictureP9.Location = m_PlayerLocation[7] ;
			pictureP10.Location = m_PlayerLocation[8] ;
			pictureP11.Location = m_PlayerLocation[9] ;
		}

		private void BallOnPanel()
		{
			pictureBall.Location = m_BallLocation ;
		}

		/// <summary>
		/// Rebuilds the mirror table whenever the basic formation changes.
		/// </summary>
		private void comboBasicForm_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DefineMirrorTable(comboBasicForm.SelectedIndex);
		}

		/// <summary>
		/// Chooses the mirror table for the basic formation at selectedIndex (the order of
		/// comboBasicForm's items) and the current player count. An index with no case, or the
		/// 2_3_5 and 3_4_1_2 cases with a player count not listed, leaves the previous table in
		/// place.
		/// </summary>
		private void DefineMirrorTable(int selectedIndex)
		{
			switch(selectedIndex)
			{
				case 0: // 2_3_5
					// Only this case and the next depend on the player count; the others give one
					// table for any count.
					if(m_FormationFile.NPlayers == 10)
						m_MirrorPlayer = new int[]{1,0,3,2,6,5,4,9,8,7};
					if(m_FormationFile.NPlayers == 9)
						m_MirrorPlayer = new int[]{1,0,3,2,6,5,4,8,7,9};
					if(m_FormationFile.NPlayers == 8)
						m_MirrorPlayer = new int[]{1,0,3,2,5,4,7,6,8,9};
					if(m_FormationFile.NPlayers == 7)
						m_MirrorPlayer = new int[]{1,0,4,3,2,6,5,7,8,9};
					break ;
				case 1: // 3_4_1_2
					if(m_FormationFile.NPlayers == 10)
						m_MirrorPlayer = new int[]{2,1,0,7,4,6,5,3,9,8};
					if(m_FormationFile.NPlayers == 9)
						m_MirrorPlayer = new int[]{8,2,1,3,5,4,7,6,0,9};
					break ;
				case 2: // 3_4_3
					m_MirrorPlayer = new int[]{0,2,1,3,5,4,7,6,9,8};
					break ;
				case 3: // 3_5_2
					m_MirrorPlayer = new int[]{2,1,0,7,4,6,5,3,9,8};
					break ;
				case 4: // 3_6_1
					m_MirrorPlayer = new int[]{0,2,1,3,5,4,7,6,9,8};
					break ;
				case 5: // 4_1_2_1_2
					m_MirrorPlayer = new int[]{3,2,1,0,4,6,5,7,9,8};
					break ;
				case 6: // 4_2_0
					m_MirrorPlayer = new int[]{3,2,1,0,4,5,6,7,8,9};
					break ;
				case 7: // 4_2_3_1
					// Example: with this table player 4 takes the reflected spot of player 8 and
					// player 8 that of player 4, while player 9 keeps its own spot reflected.
					m_MirrorPlayer = new int[]{3,2,1,0,8,7,6,5,4,9};
					break ;
				case 8: // 4_2_4
					m_MirrorPlayer = new int[]{3,2,1,0,4,6,5,7,9,8};
					break ;
				case 9: // 4_3_1_2
					m_MirrorPlayer = new int[]{3,2,1,0,5,4,6,7,9,8};
					break ;
				case 10: // 4_3_3
					m_MirrorPlayer = new int[]{3,2,1,0,6,5,4,9,8,7};
					break ;
				case 11: // 4_4_1_1
					m_MirrorPlayer = new int[]{3,2,1,0,7,6,5,4,8,9};
					break ;
				case 12: // 4_4_2
					m_MirrorPlayer = new int[]{3,2,1,0,7,6,5,4,9,8};
					break ;
				case 13: // 4_5_1
					m_MirrorPlayer = new int[]{3,2,1,0,8,7,6,5,4,9};
					break ;
				case 14: // 4_D_2
					m_MirrorPlayer = new int[]{3,2,1,0,4,6,5,7,9,8};
					break ;
				case 15: // 5_2_3
					m_MirrorPlayer = new int[]{4,3,2,1,0,7,6,5,9,8};
					break ;
				case 16: // 5_3_2
					m_MirrorPlayer = new int[]{4,3,2,1,0,7,6,5,9,8};
					break ;
				case 17: // 5_4_1
					m_MirrorPlayer = new int[]{3,2,1,0,4,5,7,6,8,9};
					break ;
				case 18: // 6_3_1
					m_MirrorPlayer = new int[]{3,2,1,0,5,4,7,6,9,8};
					break ;
				case 19: // Lon_3
					m_MirrorPlayer = new int[]{2,1,0,7,4,6,5,3,9,8};
					break ;
				case 20: // Lon_4
					m_MirrorPlayer = new int[]{3,2,1,0,7,6,5,4,9,8};
					break ;
				case 21: // Lon_5
					m_MirrorPlayer = new int[]{4,3,2,1,0,7,6,5,9,8};
					break ;
				case 22: // Win_3
					m_MirrorPlayer = new int[]{2,1,0,7,4,6,5,3,9,8};
					break ;
				case 23: // Win_4
					m_MirrorPlayer = new int[]{3,2,1,0,7,6,5,4,9,8};
					break ;
				case 24: // Win_5
					m_MirrorPlayer = new int[]{4,3,2,1,0,7,6,5,9,8};
					break ;
			}
		}

		/// <summary>
		/// Loads an opponent file into m_RivalFormationFile and shows it; the edited file is left
		/// as it is.
		/// </summary>
		private void menuLoad_Click(object sender, System.EventArgs e)
		{
			openFileDialog.InitialDirectory = "..\\Formation" ;
			openFileDialog.Filter = "Formation files (*.kpr)|*.kpr" ;
			openFileDialog.FilterIndex = 1 ;
			openFileDialog.RestoreDirectory = true ;
			openFileDialog.Title = "Load Opponent Formation Files" ;

			if(openFileDialog.ShowDialog() == DialogResult.OK)
			{
				m_RivalFileName = openFileDialog.FileName;
				m_RivalFileStream = new FileStream(m_RivalFileName, FileMode.Open, FileAccess.Read) ;
				BinaryReader stream = new BinaryReader(m_RivalFileStream) ;
				try
				{
					// Only a short file is caught here; a rejected file (Load false) leaves the
					// opponent controls as they were.
					if(m_RivalFormationFile.Load(stream))
					{
						m_RivalFileFlag = true ;
						checkRival.Enabled = true ;
						// A change from unchecked raises CheckedChanged, which draws the opponent
						// too; when the box was already checked no event fires, so the next two
						// lines still draw the new file.
						checkRival.Checked = true ;
						SetRivalVisibility(true);
						ToPanel(m_FormationFile.Formations[m_ActiveFormationIndex]);
					}
				}
				catch (EndOfStreamException)
				{
					Win32.MessageBox(0, "Invalid formation file", "Tactic Master Error", 0);
				}
				finally
				{
					stream.Close();
					m_RivalFileStream.Close() ;
				}
			}
		}
		/// <summary>
		/// Shows or hides all ten opponent icons together.
		/// </summary>
		private void SetRivalVisibility(bool flag)
		{
			pictureR2.Visible = flag ;
			pictureR3.Visible = flag ;
			pictureR4.Visible = flag ;
			pictureR5.Visible = flag ;
			pictureR6.Visible = flag ;
			pictureR7.Visible = flag ;
			pictureR8.Visible = flag ;
			pictureR9.Visible = flag ;
			pictureR10.Visible = flag ;
			pictureR11.Visible = flag ;
		}

		/// <summary>
		/// When checked the formation is redrawn so the opponent icons catch up with the formation
		/// now shown; when unchecked they are only hidden.
		/// </summary>
		private void checkRival_CheckedChanged(object sender, System.EventArgs e)
		{
			SetRivalVisibility(checkRival.Checked);
			if(checkRival.Checked)
				ToPanel(m_FormationFile.Formations[m_ActiveFormationIndex]);
		}

		/// <summary>
		/// Runs the import dialog modally and disposes it when it closes.
		/// </summary>
		private void menuImportFifa_Click(object sender, System.EventArgs e)
		{
			FormImport formImport = new FormImport();
			formImport.ShowDialog(this);
			formImport.Dispose();
		}

		private void menuRestoreFifa_Click(object sender, System.EventArgs e)
		{
			FormRestore formRestore = new FormRestore();
			formRestore.ShowDialog(this);
			formRestore.Dispose();
		}

		/// <summary>
		/// Clears every selection flag and puts back each icon's normal image from the resources.
		/// </summary>
		private void DeselectAllPlayers()
		{
			m_PlayerSelectionFlag[0] = false ;
			m_PlayerSelectionFlag[1] = false ;
			m_PlayerSelectionFlag[2] = false ;
			m_PlayerSelectionFlag[3] = false ;
			m_PlayerSelectionFlag[4] = false ;
			m_PlayerSelectionFlag[5] = false ;
			m_PlayerSelectionFlag[6] = false ;
			m_PlayerSelectionFlag[7] = false ;
			m_PlayerSelectionFlag[8] = false ;
			m_PlayerSelectionFlag[9] = false ;
			pictureP2.Image = (System.Drawing.Image)(resources.GetObject("pictureP2.Image")) ;
			pictureP3.Image = (System.Drawing.Image)(resources.GetObject("pictureP3.Image")) ;
			pictureP4.Image = (System.Drawing.Image)(resources.GetObject("pictureP4.Image")) ;
			pictureP5.Image = (System.Drawing.Image)(resources.GetObject("pictureP5.Image")) ;
			pictureP6.Image = (System.Drawing.Image)(resources.GetObject("pictureP6.Image")) ;
			pictureP7.Image = (System.Drawing.Image)(resources.GetObject("pictureP7.Image")) ;
			pictureP8.Image = (System.Drawing.Image)(resources.GetObject("pictureP8.Image")) ;
			pictureP9.Image = (System.Drawing.Image)(resources.GetObject("pictureP9.Image")) ;
			pictureP10.Image = (System.Drawing.Image)(resources.GetObject("pictureP10.Image")) ;
			pictureP11.Image = (System.Drawing.Image)(resources.GetObject("pictureP11.Image")) ;
		}

		/// <summary>
		/// Clears one flag and restores that icon's normal image; i must be 0..9 or the flag array
		/// throws.
		/// </summary>
		private void DeselectPlayer(int i)
		{
			m_PlayerSelectionFlag[i] = false ;
			switch(i)
			{
				case 0:
					pictureP2.Image = (System.Drawing.Image)(resources.GetObject("pictureP2.Image")) ;
					break ;
				case 1:
					pictureP3.Image = (System.Drawing.Image)(resources.GetObject("pictureP3.Image")) ;
					break ;
				case 2:
					pictureP4.Image = (System.Drawing.Image)(resources.GetObject("pictureP4.Image")) ;
					break ;
				case 3:
					pictureP5.Image = (System.Drawing.Image)(resources.GetObject("pictureP5.Image")) ;
					break ;
				case 4:
					pictureP6.Image = (System.Drawing.Image)(resources.GetObject("pictureP6.Image")) ;
					break ;
				case 5:
					pictureP7.Image = (System.Drawing.Image)(resources.GetObject("pictureP7.Image")) ;
					break ;
				case 6:
					pictureP8.Image = (System.Drawing.Image)(resources.GetObject("pictureP8.Image")) ;
					break ;
				case 7:
					pictureP9.Image = (System.Drawing.Image)(resources.GetObject("pictureP9.Image")) ;
					break ;
				case 8:
					pictureP10.Image = (System.Drawing.Image)(resources.GetObject("pictureP10.Image")) ;
					break ;
				case 9:
					pictureP11.Image = (System.Drawing.Image)(resources.GetObject("pictureP11.Image")) ;
					break ;
			}
		}

		/// <summary>
		/// Sets one flag and shows the highlight by loading the icon's background resource as its
		/// image.
		/// </summary>
		private void SelectPlayer(int i)
		{
			m_PlayerSelectionFlag[i] = true ;
			switch(i)
			{
				case 0:
					pictureP2.Image = (System.Drawing.Image)(resources.GetObject("pictureP2.BackgroundImage")) ;
					break ;
				case 1:
					pictureP3.Image = (System.Drawing.Image)(resources.GetObject("pictureP3.BackgroundImage")) ;
					break ;
				case 2:
					pictureP4.Image = (System.Drawing.Image)(resources.GetObject("pictureP4.BackgroundImage")) ;
					break ;
				case 3:
					pictureP5.Image = (System.Drawing.Image)(resources.GetObject("pictureP5.BackgroundImage")) ;
					break ;
				case 4:
					pictureP6.Image = (System.Drawing.Image)(resources.GetObject("pictureP6.BackgroundImage")) ;
					break ;
				case 5:
					pictureP7.Image = (System.Drawing.Image)(resources.GetObject("pictureP7.BackgroundImage")) ;
					break ;
				case 6:
					pictureP8.Image = (System.Drawing.Image)(resources.GetObject("pictureP8.BackgroundImage")) ;
					break ;
				case 7:
					pictureP9.Image = (System.Drawing.Image)(resources.GetObject("pictureP9.BackgroundImage")) ;
					break ;
				case 8:
					pictureP10.Image = (System.Drawing.Image)(resources.GetObject("pictureP10.BackgroundImage")) ;
					break ;
				case 9:
					pictureP11.Image = (System.Drawing.Image)(resources.GetObject("pictureP11.BackgroundImage")) ;
					break ;
			}
		}

		/// <summary>
		/// Right-click action: flips the player between selected and not selected.
		/// </summary>
		private void TogglePlayerSelection(int i)
		{
			if(m_PlayerSelectionFlag[i])
				DeselectPlayer(i) ;
			else
				SelectPlayer(i);
		}
		
		/// <summary>
		/// Drags take two clicks, not press and release. The first left click selects the player
		/// and makes it the leader; the next left click on any icon ends the drag, clears all
		/// selections and saves the positions into the active formation.
		/// </summary>
		private void ManageMouseDownOnPlayer(MouseEventArgs e , PictureBox picture, int index)
		{
			// Selection can't be changed by right-clicking while a drag is in progress.
			if(e.Button == MouseButtons.Right && m_MovingPlayerIndex == -1)
			{
				TogglePlayerSelection(index);
			}
			if(e.Button == MouseButtons.Left)
			{
				// The leader is added to any players already selected, so a group selected with
				// right clicks moves together.
				if(m_MovingPlayerIndex == -1)
				{
					SelectPlayer(index);
					m_MovingPicture = picture ;
					m_MovingPlayerIndex = index ;
				}
				else
				{
					// Ending a drag is the only point where dragged positions reach the formation.
					DeselectAllPlayers();
					FromPanel(m_FormationFile.Formations[m_ActiveFormationIndex]);
					m_MovingPlayerIndex = -1 ;
				}
			}
		}

		/// <summary>
		/// Moves all selected players when the pointer moves over the leader's icon; moves over any
		/// other icon are ignored.
		/// </summary>
		private void MoveAllSelectedPlayers(System.Windows.Forms.MouseEventArgs e , PictureBox pictureLeader , int indexLeader)
		{
			if(m_MovingPlayerIndex == -1)
				return ;
			if(m_MovingPlayerIndex != indexLeader)
				return ;
			// Mouse coordinates here are relative to the leader's icon, so the offset from its
			// centre is the move. Example: pointer at (12, 5) inside the 16-pixel icon moves
			// everyone by (4, -3).
			int deltaX = e.X  - 8  ;
			int deltaY = e.Y  - 8  ;
			// The move is limited so the leader stays on the field; the other players are clamped
			// one by one in MovePlayer.
			if(m_PlayerLocation[indexLeader].X + deltaX < 0)
				deltaX = -m_PlayerLocation[indexLeader].X;
			if(m_PlayerLocation[indexLeader].X + deltaX > 224)
				deltaX = 224 - m_PlayerLocation[indexLeader].X;
			if(m_PlayerLocation[indexLeader].Y + deltaY < 0)
				deltaY = -m_PlayerLocation[indexLeader].Y;
			if(m_PlayerLocation[indexLeader].Y + deltaY > 324)
				deltaY = 324 - m_PlayerLocation[indexLeader].Y;
			MovePlayerIfSelected(pictureP2 , 0, deltaX, deltaY);
			MovePlayerIfSelected(pictureP3 , 1, deltaX, deltaY);
			MovePlayerIfSelected(pictureP4 , 2, deltaX, deltaY);
			MovePlayerIfSelected(pictureP5 , 3, deltaX, deltaY);
			MovePlayerIfSelected(pictureP6 , 4, deltaX, deltaY);
			MovePlayerIfSelected(pictureP7 , 5, deltaX, deltaY);
			MovePlayerIfSelected(pictureP8 , 6, deltaX, deltaY);
			MovePlayerIfSelected(pictureP9 , 7 , deltaX, deltaY);
			MovePlayerIfSelected(pictureP10 , 8, deltaX, deltaY);
			MovePlayerIfSelected(pictureP11 , 9, deltaX, deltaY);
		}

		/// <summary>
		/// Same as MoveAllSelectedPlayers, but for pointer moves over the field, where coordinates
		/// are relative to the panel.
		/// </summary>
		private void MoveAllSelectedPlayersField(System.Windows.Forms.MouseEventArgs e , PictureBox pictureLeader , int indexLeader)
		{
			if(m_MovingPlayerIndex == -1)
				return ;
			// The offset puts the leader's centre under the pointer. Example: leader at (100,
			// 100), pointer at (130, 90) gives (22, -18), placing the leader at (122, 82).
			int deltaX = e.X - m_PlayerLocation[indexLeader].X - 8  ;
			int deltaY = e.Y - m_PlayerLocation[indexLeader].Y - 8 ;
			if(m_PlayerLocation[indexLeader].X + deltaX < 0)
				deltaX = -m_PlayerLocation[indexLeader].X;
			if(m_PlayerLocation[indexLeader].X + deltaX > 224)
				deltaX = 224 - m_PlayerLocation[indexLeader].X;
			if(m_PlayerLocation[indexLeader].Y + deltaY < 0)
				deltaY = -m_PlayerLocation[indexLeader].Y;
			if(m_PlayerLocation[indexLeader].Y + deltaY > 324)
				deltaY = 324 - m_PlayerLocation[indexLeader].Y;
			MovePlayerIfSelected(pictureP2 , 0, deltaX, deltaY);
			MovePlayerIfSelected(pictureP3 , 1, deltaX, deltaY);
			MovePlayerIfSelected(pictureP4 , 2, deltaX, deltaY);
			MovePlayerIfSelected(pictureP5 , 3, deltaX, deltaY);
			MovePlayerIfSelected(pictureP6 , 4, deltaX, deltaY);
			MovePlayerIfSelected(pictureP7 , 5, deltaX, deltaY);
			MovePlayerIfSelected(pictureP8 , 6, deltaX, deltaY);
			MovePlayerIfSelected(pictureP9 , 7 , deltaX, deltaY);
			MovePlayerIfSelected(pictureP10 , 8, deltaX, deltaY);
			MovePlayerIfSelected(pictureP11 , 9, deltaX, deltaY);
		}

		/// <summary>
		/// The shared step that lets drags and arrow buttons act only on selected players.
		/// </summary>
		private void MovePlayerIfSelected(PictureBox picture , int index , int deltaX , int deltaY)
		{
			if(m_PlayerSelectionFlag[index])
			{
				MovePlayer(picture , index, deltaX, deltaY);
			}
		}

		/// <summary>
		/// Moves one icon by the offset from where it stands now and stores the result in
		/// m_PlayerLocation.
		/// </summary>
		private void MovePlayer(PictureBox picture , int index , int deltaX , int deltaY)
		{
			m_PlayerLocation[index].X = picture.Location.X + deltaX ;
			m_PlayerLocation[index].Y = picture.Location.Y + deltaY ;
			// Keeps the 16-pixel icon inside the 240 by 340 panel: X within 0..224 and Y within
			// 0..324.
			if(m_PlayerLocation[index].X<0)
				m_PlayerLocation[index].X = 0 ;
			if(m_PlayerLocation[index].X>224)
				m_PlayerLocation[index].X = 224 ;
			if(m_PlayerLocation[index].Y<0)
				m_PlayerLocation[index].Y = 0 ;
			if(m_PlayerLocation[index].Y>324)
				m_PlayerLocation[index].Y = 324 ;
			picture.Location = m_PlayerLocation[index] ;
		}
	}
}
