/*
 * Runs a Windows Forms editor for debugger script files: a main text box with syntax colouring, a
 * list of script commands and registers beside it, and a read-only help pane below. Selecting a
 * list entry puts its help string from the fields below into the help pane, and double-clicking an
 * entry appends its name to the script. File work goes through DialogS, and every file handler
 * passes it the editor, the current file name and the flag that marks unsaved changes; TextChanged
 * sets that flag again after any change. The find, replace, go-to-line and signature dialogs are
 * created with the form, and they call back into Locate_text, ReplaceText, Go_to_line and
 * signature through events wired in the constructor. Printing draws the script one page at a time
 * in document_PrintPage, which keeps its place in the printed field.
 */
using System;
using System.Threading;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Diagnostics;
using cyviza;
using IO;
using ose;
using Olly_Script_Editro.Forms;
namespace Olly_Script_Editro
{
	/// <summary>
	/// Summary description for Main_Form.
	/// </summary>
	public class Main_Form : System.Windows.Forms.Form
	{

		

		#region   user variables

		/// <summary>
		/// Name of the script file in the editor; "" means it has none yet. After open, save and
		/// save-as it also becomes the window title, so an unnamed script shows an empty title.
		/// </summary>
		private string filename="";
		/// <summary>
		/// Unsaved-changes marker. richTextBox1_TextChanged sets it on every change, and the new,
		/// open and save handlers clear it after their own edits to the text. It is passed to every
		/// DialogS call.
		/// </summary>
		private bool flag=false;
		/// <summary>
		/// found is the last index returned by RichTextBox.Find in My_FindText, or -1 after a miss;
		/// it changes only when Find actually runs. start is where Locate_text begins its search.
		/// </summary>
		private int found  = 0,start=0;
		/// <summary>
		/// The four dialogs are built once with the form and reused on each Show, so they keep what
		/// was typed into them between uses. Their events are subscribed in the constructor.
		/// </summary>
		private Forms.O_Replace frm_replace = new Forms.O_Replace();
		private Forms.Configuration frm_conf = new Forms.Configuration();
		private Forms.O_find frm_find = new Forms.O_find();
		private Forms.O_Goto frm_goto = new Forms.O_Goto();
		/// <summary>
		/// Captured once when the form is constructed, so every signature added in one session
		/// carries that same date.
		/// </summary>
		private DateTime olly_timer	= DateTime.Now;
		/// <summary>
		/// Receives the editor, the current name and the dirty flag for each file operation and
		/// returns the name to keep; quit returns true when closing should be stopped.
		/// </summary>
		private IO.IO DialogS = new IO.IO();
		/// <summary>
		/// One PrintDocument is shared by the print and page-setup dialogs, so printer and margin
		/// choices made in either one are what document_PrintPage later receives.
		/// </summary>
		private PrintDocument	document=new PrintDocument();
		private MenuEx menuEx1;
		private ose.VisualStudioMenuPainter visualpainter;
		private TxtBox richTextBox1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private cyviza.TxtBox richTextBox2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private MenuItem menuItem6;
		private MenuItem menu_file;
		private MenuItem menu_New;
		private MenuItem menu_open;
		private MenuItem menu_save;
		private MenuItem menu_saveas;
		private MenuItem menu_print;
		private MenuItem menu_exit;
		private MenuItem menu_edit;
		private MenuItem menu_option;
		private MenuItem menu_format;
		private MenuItem menu_help;
		private MenuItem menu_tools;
		private MenuItem menu_undo;
		private MenuItem menu_cut;
		private MenuItem menu_copy;
		private MenuItem menu_paste;
		private MenuItem menuItem5;
		private MenuItem menu_delete;
		private MenuItem menu_find;
		
		
		private MenuItem menuItem9;
		private MenuItem menu_replace;
		private MenuItem menu_selectall;
		private MenuItem menu_timedate;
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private MenuItem menu_warp;
		private MenuItem menu_calculator;
		private MenuItem menu_about;
		private ToolBarButton tb_new;
		private ToolBarButton tb_open;
		private ToolBarButton tb_save;
		private StatusBarPanel statusBarPanel1;
		private ImageList imageList1;
		private ContextMenu contextMenu1;
		private MenuItem menuItem2;
		private MenuItem menu_sepa_11;
		private MenuItem menu_sepa_12;
		private ToolBarButton tb_copy;
		private ToolBarButton tb_cut;
		private ToolBarButton tb_paste;
		private ToolBarButton tb_delete;
		private ToolBarButton tb_undo;
		private MenuItem menu_aboutme;
		private MenuItem menu_pageSetup;
		private PageSetupDialog pageSetupDialog1;
		private PrintDialog printDialog1;
		private MenuItem menu_configurescript;
		private MenuItem menuItem1;
		private MenuItem menuItem11;
		private ToolBarButton tb_replace;
		private ToolBarButton tb_find;
		private ToolBarButton tb_signature;
		private ToolBarButton tb_aboutme;
		private System.Windows.Forms.MenuItem cmenu_cut;
		private System.Windows.Forms.MenuItem cmenu_copy;
		private System.Windows.Forms.MenuItem cmenu_paste;
		private System.Windows.Forms.MenuItem cmenu_delete;
		private System.Windows.Forms.MenuItem cmenu_selectall;
	
		#endregion
		
		#region   Help datas

     
		/// <summary>
		/// Help texts shown in richTextBox2, one per listBox1 entry; listBoxSelect picks them by
		/// list index, so their mapping must follow the order of addlist. "\n" gives the line
		/// breaks in the pane.
		/// </summary>
		private string RESULT ="$RESULT\nReturn value for some functions like FIND etc.$RESULT_1 and $RESULT_2 are available for some commands";
		private string VERSION="$VERSION\nContains current version of OllyScript\nExample:\ncmp $VERSION, \"0.8\"\nja version_above_08";
		private string INC ="#INC file \nIncludes a script file in another script file\nExample:\n#inc \"anotherscript.txt\"";
		private string LOG ="#LOG\nEnables logging of executed commands\nThe commands will appear in OllyDbg log window, and will be prefixed with\nExample:\n#log";
		private string ADD ="ADD dest, src\nAdds src to dest and stores result in dest\nExample:\nadd x, 0F\nadd eax, x\nadd [401000], 5\nadd y, \" times\" // If y was 1000 before this command then y is \"1000 times\" after it";
		private string AI  ="AI\nExecutes \n\"Animate into\" in OllyDbg\nExample:\nai" ;
		private string AN  ="AN addr\nAnalyze module which contains the address addr.\nExample:\nan eip // Same as pressing CTRL-A";
		private string AND ="AND dest, src\nANDs src and dest and stores result in dest\nExample:\nand x, 0F\n\tand eax, x\nand [401000], 5";
		private string ASK ="ASK question\nDisplays an input box with the specified question and lets user enter a response.Sets the reserved $RESULT variable (0 if cancel button was pressed).\nExample:\nask \"Enter new EIP\"\ncmp $RESULT, 0\nje cancel_pressed\nmov eip, $RESULT";
		private string ASM ="ASM addr, command\nAssemble a command at some address.Returns bytes assembled in the reserved $RESULT variable\nExample:\nasm eip, \" mov eax, ecx\"";
		private string AO  ="AO\nExecutes \"Animate over\" in OllyDbg\nExample:\nao";
		private string BC  ="BC addr\nClear unconditional breakpoint at addr.\nExample:\nbc 401000\nbc x\nbc eip";
		private string BP  ="BP addr\nSet unconditional breakpoint at addr.\nExample:\nbp 401000\nbp x\nbp eip" ;
		private string BPCND ="BPCND addr, cond\nSet breakpoint on address addr with condition cond.\nExample:\nbpcnd 401000, \"ECX==1\"";
		private string BPL ="BPL addr, expr\nSets logging breakpoint at address addr that logs expression expr\nExample:\nbpl 401000, \"eax\" // logs the value of eax every time this line is passed";
		private string BPLCND="BPLCND addr, expr, cond\nSets logging breakpoint at address addr that logs expression expr if condition cond is true\nExample:\nbplcnd 401000, \"eax\", \"eax > 1\" // logs the value of eax every time this line is passed and eax > 1";
		private string BPMC="BPMC\nClear memory breakpoint.\nExample:\nbpmc";
		private string BPHWC="BPHWC addr\nDelete hardware breakpoint at a specified address\nExample:\nbphwc 401000" ;
		private string BPHWS="BPHWS addr, mode\nSet hardware breakpoint. Mode can be \"r\" - read, \"w\" - write or \"x\" - execute.\nExample:\nbphws 401000, \"x\"";
		private string BPRM="BPRM addr, size\nSet memory breakpoint on read. Size is size of memory in bytes.\nExample:\nbprm 401000, FF";
		private string BPWM="BPWM addr, size\nSet memory breakpoint on write. Size is size of memory in bytes.\nExample:\nbpwm 401000, FF";
		private string CMP="CMP dest, src\nCompares dest to src. Works like it's ASM counterpart.\nExample: \ncmp y, x\ncmp eip, 401000"; 
		private string CMT="CMT addr, text\nInserts a comment at the specified address\nExample:\ncmt eip, \"This is the entry point\"";
		private string COB="COB\nMakes script continue execution after a breakpoint has occurred (removes EOB)\n\nExample:\nCOB" ;
		private string COE="COE\nMakes script continue execution after an exception has occurred (removes EOE)\nExample:\nCOE";
		private string DBH="DBH\nHides debugger\nExample:\ndbh";
		private string DBS="DBS\nUnhides debugger\nExample:\ndbs";
		private string DEC="DEC var\nSubstracts 1 from variable\nExample:\ndec v";
		private string DM="DM addr, size, file\nDumps memory of specified size from specified address to specified file\nExample:\ndm 401000, 1F, \"c:dump.bin\"";
		private string DMA="DMA addr, size, file\nDumps memory of specified size from specified address to specified file appending to that file if it exists\nExample:\ndma 401000, 1F, \"c:\\dump.bin\"";
		private string DPE="DPE filename, ep\nDumps the executable to file with specified name.\nEntry point is set to ep.\nExample:\ndpe \"c:\\test.exe\", eip";
		private string EOB="EOB label\nTransfer execution to some label on next breakpoint.\nExample:\neob SOME_LABEL"; 
		private string EOE="EOE label\nTransfer execution to some label on next exception.\nExample:\neob SOME_LABEL";
		private string ESTI="ESTI\nExecutes SHIFT-F7 in OllyDbg.\nExample:\nesti";
		private string ESTO="ESTO\nExecutes SHIFT-F9 in OllyDbg.\nExample:\nesto" ;
		private string EVAL="EVAL\nEvaluates a string expression that contains variables.\nThe variables that are declared in the current script can be enclosed in curly braces {} to be inserted.\nSets the reserved $RESULT variable\nExample:\nvar x\nmov x, 1000\neval \"The value of x is {x}\" // after this $RESULT is \"The value of x is 00001000";
		private string EXEC="EXEC/ENDE\nExecutes instructions between EXEC and ENDE in the context of the target process.\nValues in curly braces {} are replaced by their values.\nExample:\n// This does some movs\nvar x\nvar y\nmov x, \"eax\"\nmov y, \"0DEADBEEF\"\nexec\nmov {x}, {y} // mov eax, 0DEADBEEF will be executed\nmov ecx, {x} // mov ecx, eax will be executed\nende\n// This calls ExitProcess in the debugged application\nexec\npush 0\ncall ExitProcess\nende\nret\n";
		private string FILL="FILL addr, len, value\nFills len bytes of memory at addr with value\nExample:\nfill 401000, 10, 90 // NOP 10h bytes";
		private string FIND="FIND addr, what\nSearches memory starting at addr for the specified value.\nWhen found sets the reserved $RESULT variable. $RESULT == 0 if nothing found.\nThe search string can also use the wildcard \"??\" (see below).\nExample:\nfind eip, #6A00E8# // find a PUSH 0 followed by some kind of call\nfind eip, #6A??E8# // find a PUSH 0 followed by some kind of call";
		private string FINDOP="FINDOP addr, what\nSearches code starting at addr for an instruction that begins with the specified bytes. \nWhen found sets the reserved $RESULT variable. $RESULT == 0 if nothing found.\nThe search string can also use the wildcard \"??\" (see below).\nExample:\nfindop 401000, #61# // find next POPAD\nfindop 401000, #6A??# // find next PUSH of something";
		private string GN="GN addr\nGets the symbolic name of specified address (ex the API it points to)\nSets the reserved $RESULT variable to the name. If that name is an API\n$RESULT_1 is set to the library (ex kernel32) and $RESULT_2 to the name of the API (ex ExitProcess).\nExample:\ngn 401000";
		private string GPA="GPA proc, lib\nGets the address of the specified procedure in the specified library.\nWhen found sets the reserved $RESULT variable. $RESULT == 0 if nothing found.\nUseful for setting breakpoints on APIs.\nExample:\ngpa \"MessageBoxA\", \"user32.dll\" // After this $RESULT is the address of MessageBoxA and you can do \"bp $RESULT\".";
		private string GO="GO addr\nExecutes to specified address (like G in SoftIce)\nExample:\ngo 401005";
		private string GMI="GMI addr, info\nGets information about a module to which the specified address belongs.\n\"info\" can be MODULEBASE, MODULESIZE, CODEBASE or CODESIZE (if you want other info in the future versions plz tell me).\nSets the reserved $RESULT variable (0 if data not found).\nExample:\nGMI eip, CODEBASE // After this $RESULT is the address to the codebase of the module to which eip belongs";
		/// <summary>
		/// INC1 holds the text for the INC command, because INC already holds the #INC text; LOG1
		/// and LOG follow the same pattern.
		/// </summary>
		private string INC1="INC var\nAdds 1 to variable\nExample:\ninc v";
		private string JA="JA label\nUse this after cmp. Works like it's asm counterpart.\nExample:\nja SOME_LABEL";
		private string JAE="JAE label\nUse this after cmp. Works like it's asm counterpart.\nExample:\njae SOME_LABEL" ;
		private string JB="JB label\nUse this after cmp. Works like it's asm counterpart.\nExample:\njb SOME_LABEL";
		private string JBE="JBE label\nUse this after cmp. Works like it's asm counterpart.\nExample:\njbe SOME_LABEL";
		private string JE="JE label\nUse this after cmp. Works like it's asm counterpart.\nExample:\nje SOME_LABEL";
		private string JMP="JMP label\nUnconditionally jump to a label.\nExample:\njmp SOME_LABEL" ;
		private string JNE="JNE label\nUse this after cmp. Works like it's asm counterpart.\nExample:\njne SOME_LABEL" ;
		private string LBL="LBL addr, text\nInserts a label at the specified address\nExample:\nlbl eip, \"NiceJump\"";
		private string LOG1="LOG src\nLogs src to OllyDbg log window.\nIf src is a constant string the string is logged as it is.\nIf src is a variable or register its logged with its name.\nExample:\nlog \"Hello world\" // The string \"Hello world\" is logged\nvar x\nmov x, 10\nlog x // The string \"x = 00000010\" is logged.\n";
		private string MOV="MOV dest, src\nMove src to dest.\nSrc can be a long hex string in the format #<some hex numbers>#, for example #1234#.\nRemember that the number of digits in the hex string must be even, i.e. 2, 4, 6, 8 etc.\nExample: \nmov x, 0F\nmov y, \"Hello world\"\nmov eax, ecx\nmov [ecx], #00DEAD00BEEF00#\nmov !CF, 1\nmov !DF, !PF\n\tmov [403000], \"Hello world\"";
		private string MSG="MSG message\nDisplay a message box with specified message\nExample:\nMSG \"Script paused\"" ;
		private string MSGYN="MSGYN message\nisplay a message box with specified message and YES and NO buttons.\nSets the reserved $RESULT variable to 1 if YES is selected and 0 otherwise.\nExample:\nMSGYN \"Continue?\"";
		private string OR="OR dest, src\nORs src and dest and stores result in dest\nExample: \nor x, 0F\nor eax, x\nor [401000], 5";
		private string PAUSE="PAUSE\nPauses script execution. Script can be resumed from plugin menu.\nExample:\npause";
		private string REPL="REPL addr, find, repl, len\nReplace find with repl starting at addr for len bytes.\nWildcards are allowed\nExample:\nrepl eip, #6a00#, #6b00#, 10\nrepl eip, #??00#, #??01#, 10\nrepl 401000, #41#, #90#, 1F";
		private string RET="RET\nExits script.\nExample:\nret";
		private string RTR="RTR\nExecutes \"Run to return\" in OllyDbg\nExample:\nrtr";
		private string RTU="RTU\nExecutes \"Run to user code\" in OllyDbg\nExample:\nrtu";
		private string RUN="RUN\nExecutes F9 in OllyDbg\nExample:\nrun";
		private string SHL="SHL dest, src\nShifts dest to the left src times and stores the result in dest.\nExample:\nmov x, 00000010\nshl x, 8 // x is now 00001000";
		private string SHR="SHR dest, src\nShifts dest to the right src times and stores the result in dest.\nExample:\nmov x, 00001000\nshr x, 8 // x is now 00000010";
		private string STI="STI\nExecute F7 in OllyDbg.\nExample:\nsti";
		private string STO="STO\nExecute F8 in OllyDbg.\nExample:\nsto";
		private string SUB="SUB dest, src\nSubstracts src from dest and stores result in dest\nExample: \nsub x, 0F\nsub eax, x\nsub [401000], 5";
		private string TI="TI\nExecutes \"Trace into\" in OllyDbg\nExample:\nti";
		private string TICND="TICND cond\nTraces into calls until cond is true\nExample:\n\tticnd \"eip > 40100A\" // will stop when eip > 40100A";
		private string TO="TO\nExecutes \"Trace over\" in OllyDbg\nExample:\nto";
		private string TOCND="TOCND cond\nTraces over calls until cond is true\nExample:\ntocnd \"eip > 40100A\" // will stop when eip > 40100A\n";
		private string VAR="VAR\nDeclare a variable to be used in the script. \nMust be done before the variable is used.\nExample: \nvar x";
		private string XOR="XOR dest, src\nXORs src and dest and stores result in dest\nExample: \nxor x, 0F\nxor eax, x\nxor [401000], 5";
		
		#endregion

		/// <summary>
		/// The dialog events are wired before InitializeComponent, which is safe because the
		/// handlers touch the controls only when the dialogs raise them, after the form exists.
		/// </summary>
		public Main_Form()
		{
			//
			// Required for Windows Form Designer support
			//
			frm_conf.writeSignature += new Olly_Script_Editro.Forms.Configuration.Write_configuration(signature);
			frm_find.FindText += new O_find.SearchText(Locate_text);
			frm_replace.ReplaceText+=new O_Replace.DoReplace(ReplaceText);
			frm_goto.GoingTo += new O_Goto.GoTo(Go_to_line);
			document.PrintPage += new PrintPageEventHandler(document_PrintPage);

			// Builds all the controls, menus and toolbar and hooks up their handlers; the help
			// text and highlighting are added later, in Form1_Load.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true on an explicit Dispose; components owns menuEx1, imageList1 and
			// visualpainter, which InitializeComponent created with it.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Main_Form));
			this.menuEx1 = new ose.MenuEx(this.components);
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.visualpainter = new ose.VisualStudioMenuPainter(this.components);
			this.menu_file = new System.Windows.Forms.MenuItem();
			this.menu_New = new System.Windows.Forms.MenuItem();
			this.menu_open = new System.Windows.Forms.MenuItem();
			this.menu_save = new System.Windows.Forms.MenuItem();
			this.menu_saveas = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menu_pageSetup = new System.Windows.Forms.MenuItem();
			this.menu_print = new System.Windows.Forms.MenuItem();
			this.menu_exit = new System.Windows.Forms.MenuItem();
			this.menu_edit = new System.Windows.Forms.MenuItem();
			this.menu_undo = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menu_cut = new System.Windows.Forms.MenuItem();
			this.menu_copy = new System.Windows.Forms.MenuItem();
			this.menu_paste = new System.Windows.Forms.MenuItem();
			this.menu_delete = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.menu_find = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menu_replace = new System.Windows.Forms.MenuItem();
			this.menu_selectall = new System.Windows.Forms.MenuItem();
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.menu_timedate = new System.Windows.Forms.MenuItem();
			this.menu_option = new System.Windows.Forms.MenuItem();
			this.menu_configurescript = new System.Windows.Forms.MenuItem();
			this.menu_format = new System.Windows.Forms.MenuItem();
			this.menu_warp = new System.Windows.Forms.MenuItem();
			this.menu_tools = new System.Windows.Forms.MenuItem();
			this.menu_calculator = new System.Windows.Forms.MenuItem();
			this.menu_help = new System.Windows.Forms.MenuItem();
			this.menu_about = new System.Windows.Forms.MenuItem();
			this.menu_aboutme = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.cmenu_cut = new System.Windows.Forms.MenuItem();
			this.cmenu_copy = new System.Windows.Forms.MenuItem();
			this.cmenu_paste = new System.Windows.Forms.MenuItem();
			this.cmenu_selectall = new System.Windows.Forms.MenuItem();
			this.cmenu_delete = new System.Windows.Forms.MenuItem();
			this.menu_sepa_11 = new System.Windows.Forms.MenuItem();
			this.menu_sepa_12 = new System.Windows.Forms.MenuItem();
			this.richTextBox1 = new cyviza.TxtBox();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.richTextBox2 = new cyviza.TxtBox();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.tb_new = new System.Windows.Forms.ToolBarButton();
			this.tb_open = new System.Windows.Forms.ToolBarButton();
			this.tb_save = new System.Windows.Forms.ToolBarButton();
			this.tb_copy = new System.Windows.Forms.ToolBarButton();
			this.tb_cut = new System.Windows.Forms.ToolBarButton();
			this.tb_paste = new System.Windows.Forms.ToolBarButton();
			this.tb_delete = new System.Windows.Forms.ToolBarButton();
			this.tb_undo = new System.Windows.Forms.ToolBarButton();
			this.tb_replace = new System.Windows.Forms.ToolBarButton();
			this.tb_find = new System.Windows.Forms.ToolBarButton();
			this.tb_signature = new System.Windows.Forms.ToolBarButton();
			this.tb_aboutme = new System.Windows.Forms.ToolBarButton();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
			this.printDialog1 = new System.Windows.Forms.PrintDialog();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuEx1
			// 
			this.menuEx1.ImageList = this.imageList1;
			this.menuEx1.MenuPainter = this.visualpainter;
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// menu_file
			// 
			this.menuEx1.SetImageIndex(this.menu_file, -1);
			this.menu_file.Index = 0;
			this.menu_file.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menu_New,
																					  this.menu_open,
																					  this.menu_save,
																					  this.menu_saveas,
																					  this.menuItem6,
																					  this.menu_pageSetup,
																					  this.menu_print,
																					  this.menu_exit});
			this.menu_file.OwnerDraw = true;
			this.menu_file.Text = "File";
			// 
			// menu_New
			// 
			this.menuEx1.SetImageIndex(this.menu_New, 0);
			this.menu_New.Index = 0;
			this.menu_New.OwnerDraw = true;
			this.menu_New.Text = "&New";
			this.menu_New.Click += new System.EventHandler(this.menu_New_Click);
			// 
			// menu_open
			// 
			this.menuEx1.SetImageIndex(this.menu_open, 7);
			this.menu_open.Index = 1;
			this.menu_open.OwnerDraw = true;
			this.menu_open.Text = "&Open";
			this.menu_open.Click += new System.EventHandler(this.menu_open_Click);
			// 
			// menu_save
			// 
			this.menuEx1.SetImageIndex(this.menu_save, 8);
			this.menu_save.Index = 2;
			this.menu_save.OwnerDraw = true;
			this.menu_save.Text = "Save";
			this.menu_save.Click += new System.EventHandler(this.menu_save_Click);
			// 
			// menu_saveas
			// 
			this.menuEx1.SetImageIndex(this.menu_saveas, 9);
			this.menu_saveas.Index = 3;
			this.menu_saveas.OwnerDraw = true;
			this.menu_saveas.Text = "&SaveAs...";
			this.menu_saveas.Click += new System.EventHandler(this.menu_saveas_Click);
			// 
			// menuItem6
			// 
			this.menuEx1.SetImageIndex(this.menuItem6, -1);
			this.menuItem6.Index = 4;
			this.menuItem6.OwnerDraw = true;
			this.menuItem6.Text = "-";
			// 
			// menu_pageSetup
			// 
			this.menuEx1.SetImageIndex(this.menu_pageSetup, 24);
			this.menu_pageSetup.Index = 5;
			this.menu_pageSetup.OwnerDraw = true;
			this.menu_pageSetup.Text = "Page Setup ....";
			this.menu_pageSetup.Click += new System.EventHandler(this.menu_pageSetup_Click);
			// 
			// menu_print
			// 
			this.menuEx1.SetImageIndex(this.menu_print, 14);
			this.menu_print.Index = 6;
			this.menu_print.OwnerDraw = true;
			this.menu_print.Text = "&Print";
			this.menu_print.Click += new System.EventHandler(this.menu_print_Click);
			// 
			// menu_exit
			// 
			this.menuEx1.SetImageIndex(this.menu_exit, 15);
			this.menu_exit.Index = 7;
			this.menu_exit.OwnerDraw = true;
			this.menu_exit.Text = "E&xit";
			this.menu_exit.Click += new System.EventHandler(this.menu_exit_Click);
			// 
			// menu_edit
			// 
			this.menuEx1.SetImageIndex(this.menu_edit, -1);
			this.menu_edit.Index = 1;
			this.menu_edit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menu_undo,
																					  this.menuItem5,
																					  this.menu_cut,
																					  this.menu_copy,
																					  this.menu_paste,
																					  this.menu_delete,
																					  this.menuItem9,
																					  this.menu_find,
																					  this.menuItem1,
																					  this.menu_replace,
																					  this.menu_selectall,
																					  this.menuItem11,
																					  this.menu_timedate});
			this.menu_edit.OwnerDraw = true;
			this.menu_edit.Text = "Edit";
			// 
			// menu_undo
			// 
			this.menuEx1.SetImageIndex(this.menu_undo, 12);
			this.menu_undo.Index = 0;
			this.menu_undo.OwnerDraw = true;
			this.menu_undo.Text = "Undo";
			this.menu_undo.Click += new System.EventHandler(this.menu_undo_Click);
			// 
			// menuItem5
			// 
			this.menuEx1.SetImageIndex(this.menuItem5, -1);
			this.menuItem5.Index = 1;
			this.menuItem5.OwnerDraw = true;
			this.menuItem5.Text = "-";
			// 
			// menu_cut
			// 
			this.menuEx1.SetImageIndex(this.menu_cut, 2);
			this.menu_cut.Index = 2;
			this.menu_cut.OwnerDraw = true;
			this.menu_cut.Text = "Cut";
			this.menu_cut.Click += new System.EventHandler(this.menu_cut_Click);
			// 
			// menu_copy
			// 
			this.menuEx1.SetImageIndex(this.menu_copy, 1);
			this.menu_copy.Index = 3;
			this.menu_copy.OwnerDraw = true;
			this.menu_copy.Text = "Copy";
			this.menu_copy.Click += new System.EventHandler(this.menu_copy_Click);
			// 
			// menu_paste
			// 
			this.menuEx1.SetImageIndex(this.menu_paste, 16);
			this.menu_paste.Index = 4;
			this.menu_paste.OwnerDraw = true;
			this.menu_paste.Text = "Paste";
			this.menu_paste.Click += new System.EventHandler(this.menu_paste_Click);
			// 
			// menu_delete
			// 
			this.menuEx1.SetImageIndex(this.menu_delete, 3);
			this.menu_delete.Index = 5;
			this.menu_delete.OwnerDraw = true;
			this.menu_delete.Text = "Delete";
			this.menu_delete.Click += new System.EventHandler(this.cmenu_delete_Click);
			// 
			// menuItem9
			// 
			this.menuEx1.SetImageIndex(this.menuItem9, -1);
			this.menuItem9.Index = 6;
			this.menuItem9.OwnerDraw = true;
			this.menuItem9.Text = "-";
			// 
			// menu_find
			// 
			this.menuEx1.SetImageIndex(this.menu_find, 10);
			this.menu_find.Index = 7;
			this.menu_find.OwnerDraw = true;
			this.menu_find.Shortcut = System.Windows.Forms.Shortcut.CtrlF;
			this.menu_find.Text = "Find";
			this.menu_find.Click += new System.EventHandler(this.menu_find_Click);
			// 
			// menuItem1
			// 
			this.menuEx1.SetImageIndex(this.menuItem1, 4);
			this.menuItem1.Index = 8;
			this.menuItem1.OwnerDraw = true;
			this.menuItem1.Shortcut = System.Windows.Forms.Shortcut.CtrlG;
			this.menuItem1.Text = "Goto";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// menu_replace
			// 
			this.menuEx1.SetImageIndex(this.menu_replace, 18);
			this.menu_replace.Index = 9;
			this.menu_replace.OwnerDraw = true;
			this.menu_replace.Shortcut = System.Windows.Forms.Shortcut.CtrlH;
			this.menu_replace.Text = "Replace";
			this.menu_replace.Click += new System.EventHandler(this.menu_replace_Click);
			// 
			// menu_selectall
			// 
			this.menuEx1.SetImageIndex(this.menu_selectall, 11);
			this.menu_selectall.Index = 10;
			this.menu_selectall.OwnerDraw = true;
			this.menu_selectall.Text = "Select All";
			this.menu_selectall.Click += new System.EventHandler(this.menu_selectall_Click);
			// 
			// menuItem11
			// 
			this.menuEx1.SetImageIndex(this.menuItem11, -1);
			this.menuItem11.Index = 11;
			this.menuItem11.OwnerDraw = true;
			this.menuItem11.Text = "-";
			// 
			// menu_timedate
			// 
			this.menuEx1.SetImageIndex(this.menu_timedate, 17);
			this.menu_timedate.Index = 12;
			this.menu_timedate.OwnerDraw = true;
			this.menu_timedate.Text = "Time date";
			this.menu_timedate.Click += new System.EventHandler(this.menu_timedate_Click);
			// 
			// menu_option
			// 
			this.menuEx1.SetImageIndex(this.menu_option, -1);
			this.menu_option.Index = 2;
			this.menu_option.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.menu_configurescript});
			this.menu_option.OwnerDraw = true;
			this.menu_option.Text = "Option";
			// 
			// menu_configurescript
			// 
			this.menuEx1.SetImageIndex(this.menu_configurescript, 23);
			this.menu_configurescript.Index = 0;
			this.menu_configurescript.OwnerDraw = true;
			this.menu_configurescript.Text = "Configure Script";
			this.menu_configurescript.Click += new System.EventHandler(this.menu_configurescript_Click);
			// 
			// menu_format
			// 
			this.menuEx1.SetImageIndex(this.menu_format, -1);
			this.menu_format.Index = 3;
			this.menu_format.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.menu_warp});
			this.menu_format.OwnerDraw = true;
			this.menu_format.Text = "Format";
			// 
			// menu_warp
			// 
			this.menuEx1.SetImageIndex(this.menu_warp, 20);
			this.menu_warp.Index = 0;
			this.menu_warp.OwnerDraw = true;
			this.menu_warp.Text = "Word Warped";
			this.menu_warp.Click += new System.EventHandler(this.menu_warp_Click);
			// 
			// menu_tools
			// 
			this.menuEx1.SetImageIndex(this.menu_tools, -1);
			this.menu_tools.Index = 4;
			this.menu_tools.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menu_calculator});
			this.menu_tools.OwnerDraw = true;
			this.menu_tools.Text = "Tools";
			// 
			// menu_calculator
			// 
			this.menuEx1.SetImageIndex(this.menu_calculator, 21);
			this.menu_calculator.Index = 0;
			this.menu_calculator.OwnerDraw = true;
			this.menu_calculator.Text = "Calculator";
			this.menu_calculator.Click += new System.EventHandler(this.menu_calculator_Click);
			// 
			// menu_help
			// 
			this.menuEx1.SetImageIndex(this.menu_help, -1);
			this.menu_help.Index = 5;
			this.menu_help.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menu_about,
																					  this.menu_aboutme});
			this.menu_help.OwnerDraw = true;
			this.menu_help.Text = "Help";
			// 
			// menu_about
			// 
			this.menuEx1.SetImageIndex(this.menu_about, 5);
			this.menu_about.Index = 0;
			this.menu_about.OwnerDraw = true;
			this.menu_about.Text = "Help Topic";
			this.menu_about.Click += new System.EventHandler(this.menu_about_Click);
			// 
			// menu_aboutme
			// 
			this.menuEx1.SetImageIndex(this.menu_aboutme, 13);
			this.menu_aboutme.Index = 1;
			this.menu_aboutme.OwnerDraw = true;
			this.menu_aboutme.Text = "About me .....";
			this.menu_aboutme.Click += new System.EventHandler(this.menu_aboutme_Click);
			// 
			// menuItem2
			// 
			this.menuEx1.SetImageIndex(this.menuItem2, 12);
			this.menuItem2.Index = 0;
			this.menuItem2.OwnerDraw = true;
			this.menuItem2.Text = "Undo";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// cmenu_cut
			// 
			this.menuEx1.SetImageIndex(this.cmenu_cut, 2);
			this.cmenu_cut.Index = 2;
			this.cmenu_cut.OwnerDraw = true;
			this.cmenu_cut.Text = "Cut";
			this.cmenu_cut.Click += new System.EventHandler(this.cmenu_cut_Click);
			// 
			// cmenu_copy
			// 
			this.menuEx1.SetImageIndex(this.cmenu_copy, 1);
			this.cmenu_copy.Index = 3;
			this.cmenu_copy.OwnerDraw = true;
			this.cmenu_copy.Text = "Copy";
			this.cmenu_copy.Click += new System.EventHandler(this.cmenu_copy_Click);
			// 
			// cmenu_paste
			// 
			this.menuEx1.SetImageIndex(this.cmenu_paste, 16);
			this.cmenu_paste.Index = 4;
			this.cmenu_paste.OwnerDraw = true;
			this.cmenu_paste.Text = "Paste";
			this.cmenu_paste.Click += new System.EventHandler(this.cmenu_paste_Click);
			// 
			// cmenu_selectall
			// 
			this.menuEx1.SetImageIndex(this.cmenu_selectall, 11);
			this.cmenu_selectall.Index = 7;
			this.cmenu_selectall.OwnerDraw = true;
			this.cmenu_selectall.Text = "Select All";
			this.cmenu_selectall.Click += new System.EventHandler(this.cmenu_selectall_Click);
			// 
			// cmenu_delete
			// 
			this.menuEx1.SetImageIndex(this.cmenu_delete, 3);
			this.cmenu_delete.Index = 5;
			this.cmenu_delete.OwnerDraw = true;
			this.cmenu_delete.Text = "Delete";
			this.cmenu_delete.Click += new System.EventHandler(this.cmenu_delete_Click);
			// 
			// menu_sepa_11
			// 
			this.menuEx1.SetImageIndex(this.menu_sepa_11, -1);
			this.menu_sepa_11.Index = 6;
			this.menu_sepa_11.OwnerDraw = true;
			this.menu_sepa_11.Text = "-";
			// 
			// menu_sepa_12
			// 
			this.menuEx1.SetImageIndex(this.menu_sepa_12, -1);
			this.menu_sepa_12.Index = 1;
			this.menu_sepa_12.OwnerDraw = true;
			this.menu_sepa_12.Text = "-";
			// 
			// richTextBox1
			// 
			this.richTextBox1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.richTextBox1.CaseSensitive = false;
			this.richTextBox1.ContextMenu = this.contextMenu1;
			this.richTextBox1.FilterAutoComplete = false;
			this.richTextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.richTextBox1.Location = new System.Drawing.Point(8, 16);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.Size = new System.Drawing.Size(488, 381);
			this.richTextBox1.TabIndex = 0;
			this.richTextBox1.Text = "";
			this.richTextBox1.WordWrap = false;
			this.richTextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.richTextBox1_KeyDown);
			this.richTextBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.richTextBox1_MouseDown);
			this.richTextBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.richTextBox1_KeyPress);
			this.richTextBox1.TextChanged += new System.EventHandler(this.richTextBox1_TextChanged);
			this.richTextBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.richTextBox1_KeyUp);
			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuItem2,
																						 this.menu_sepa_12,
																						 this.cmenu_cut,
																						 this.cmenu_copy,
																						 this.cmenu_paste,
																						 this.cmenu_delete,
																						 this.menu_sepa_11,
																						 this.cmenu_selectall});
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.groupBox1.Controls.Add(this.richTextBox1);
			this.groupBox1.Location = new System.Drawing.Point(38, 33);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(504, 408);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
			// 
			// statusBar1
			// 
			this.statusBar1.Location = new System.Drawing.Point(0, 586);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						  this.statusBarPanel1});
			this.statusBar1.ShowPanels = true;
			this.statusBar1.Size = new System.Drawing.Size(696, 16);
			this.statusBar1.TabIndex = 1;
			this.statusBar1.Text = "statusBar1";
			this.statusBarPanel1.Text = "Line=1, Ch=0";
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menu_file,
																					  this.menu_edit,
																					  this.menu_option,
																					  this.menu_format,
																					  this.menu_tools,
																					  this.menu_help});
			// 
			// listBox1
			// 
			this.listBox1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right);
			this.listBox1.BackColor = System.Drawing.Color.PaleGreen;
			this.listBox1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.listBox1.Location = new System.Drawing.Point(16, 16);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(88, 381);
			this.listBox1.TabIndex = 0;
			this.listBox1.DoubleClick += new System.EventHandler(this.listBox1_DoubleClick);
			this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right);
			this.groupBox2.Controls.Add(this.listBox1);
			this.groupBox2.Location = new System.Drawing.Point(558, 33);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(120, 408);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Commands";
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.groupBox3.Controls.Add(this.richTextBox2);
			this.groupBox3.Location = new System.Drawing.Point(32, 472);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(640, 104);
			this.groupBox3.TabIndex = 3;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Help Window";
			// 
			// richTextBox2
			// 
			this.richTextBox2.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.richTextBox2.BackColor = System.Drawing.Color.GhostWhite;
			this.richTextBox2.CaseSensitive = false;
			this.richTextBox2.DetectUrls = false;
			this.richTextBox2.FilterAutoComplete = false;
			this.richTextBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.richTextBox2.ForeColor = System.Drawing.Color.DimGray;
			this.richTextBox2.Location = new System.Drawing.Point(8, 16);
			this.richTextBox2.Name = "richTextBox2";
			this.richTextBox2.ReadOnly = true;
			this.richTextBox2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.richTextBox2.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
			this.richTextBox2.Size = new System.Drawing.Size(624, 80);
			this.richTextBox2.TabIndex = 0;
			this.richTextBox2.Text = "Olly srcipt Editor V2.0\nWritten by jdoe \nmail any bug to\njdoe@mail.example";
			// 
			// toolBar1
			// 
			this.toolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar1.AutoSize = false;
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.tb_new,
																						this.tb_open,
																						this.tb_save,
																						this.tb_copy,
																						this.tb_cut,
																						this.tb_paste,
																						this.tb_delete,
																						this.tb_undo,
																						this.tb_replace,
																						this.tb_find,
																						this.tb_signature,
																						this.tb_aboutme});
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.ImageList = this.imageList1;
			this.toolBar1.Location = new System.Drawing.Point(0, 0);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(696, 22);
			this.toolBar1.TabIndex = 4;
			this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
			// 
			// tb_new
			// 
			this.tb_new.ImageIndex = 0;
			this.tb_new.ToolTipText = "New";
			// 
			// tb_open
			// 
			this.tb_open.ImageIndex = 7;
			this.tb_open.ToolTipText = "Open";
			// 
			// tb_save
			// 
			this.tb_save.ImageIndex = 8;
			this.tb_save.ToolTipText = "Save";
			// 
			// tb_copy
			// 
			this.tb_copy.ImageIndex = 1;
			this.tb_copy.ToolTipText = "Copy";
			// 
			// tb_cut
			// 
			this.tb_cut.ImageIndex = 2;
			this.tb_cut.ToolTipText = "Cut";
			// 
			// tb_paste
			// 
			this.tb_paste.ImageIndex = 16;
			this.tb_paste.ToolTipText = "Paste";
			// 
			// tb_delete
			// 
			this.tb_delete.ImageIndex = 3;
			this.tb_delete.ToolTipText = "Delete";
			// 
			// tb_undo
			// 
			this.tb_undo.ImageIndex = 12;
			this.tb_undo.ToolTipText = "Undo";
			// 
			// tb_replace
			// 
			this.tb_replace.ImageIndex = 18;
			this.tb_replace.ToolTipText = "Replace";
			// 
			// tb_find
			// 
			this.tb_find.ImageIndex = 25;
			this.tb_find.ToolTipText = "Find";
			// 
			// tb_signature
			// 
			this.tb_signature.ImageIndex = 26;
			this.tb_signature.ToolTipText = "Add Signature";
			// 
			// tb_aboutme
			// 
			this.tb_aboutme.ImageIndex = 27;
			this.tb_aboutme.ToolTipText = "About me";
			// 
			// printDialog1
			// 
			this.printDialog1.PrintToFile = true;
			// 
			// Main_Form
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(696, 602);
			this.Controls.Add(this.toolBar1);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.statusBar1);
			this.Controls.Add(this.groupBox1);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenu1;
			this.Name = "Main_Form";
			this.Text = "Olly Script Editor";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Main_Form_Closing);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Visual styles must be enabled before the first window is created. STAThread is
			// needed for the clipboard and common dialogs this form uses.
			Application.EnableVisualStyles();
			Application.DoEvents();
			Application.Run(new Main_Form());
		}
		/// <summary>
		/// Runs once, when the form is first shown. It fills the command list first and then
		/// installs the colouring rules for the help pane and for the editor.
		/// </summary>
		private void Form1_Load(object sender, System.EventArgs e)
		{
			filename = "";
			// Fills listBox1 in the order that listBoxSelect relies on for its help indices.
			addlist();
            highlight_richTextbox2();
			highlight_richTextBox1();
			menuEx1.MenuPainter = visualpainter;

		}
		/// <summary>
		/// Installs the editor's colouring rules: line comments, quoted strings, the Var and Call
		/// keywords, every command name from list, every register from list1, block comments,
		/// bracketed memory operands and hex strings between # marks.
		/// </summary>
		public void highlight_richTextBox1()
		{// add custom seperators
		
			richTextBox1.Seperators.Add('\r');
			richTextBox1.Seperators.Add('\n');
			richTextBox1.Seperators.Add(' ');
			richTextBox1.Seperators.Add(',');
			richTextBox1.Seperators.Add(' ');
			// to highlight comment
			richTextBox1.HighlightDescriptors.Add
				(new HighlightDescriptor("//", Color.DeepSkyBlue, null, DescriptorType.ToEOL,DescriptorRecognition.Contains,true));
			// // to highlight string
			richTextBox1.HighlightDescriptors.Add(new
				HighlightDescriptor("\"",Color.Red,null,DescriptorType.Word,
				DescriptorRecognition.Contains,true));
			// to highlight label and variables
			richTextBox1.HighlightDescriptors.Add(new HighlightDescriptor("Var",Color.MediumAquamarine,null,DescriptorType.Word,DescriptorRecognition.WholeWord,true));
			// richTextBox1.CaseSensitive is set false in InitializeComponent, and these keywords
			// are written in mixed case.
			richTextBox1.HighlightDescriptors.Add(new HighlightDescriptor("Call",Color.Purple,null,DescriptorType.Word,DescriptorRecognition.WholeWord,true));
			// to highlight commands
			for(int i=0;i<74;i++)
				richTextBox1.HighlightDescriptors.Add(new HighlightDescriptor(list(i),Color.Magenta,null,DescriptorType.Word,DescriptorRecognition.WholeWord,true));

			// to highlight regsiter
			for(int i=0;i<8;i++)
				richTextBox1.HighlightDescriptors.Add(new HighlightDescriptor(list1(i),Color.Blue,null,DescriptorType.Word,DescriptorRecognition.WholeWord,true));
			// to  highlight big comment
			richTextBox1.HighlightDescriptors.Add(new
				HighlightDescriptor("/*","*/",Color.LightSkyBlue,null,DescriptorType.ToCloseToken,
				DescriptorRecognition.StartsWith,false));
			
			// Square brackets mark memory operands in the help examples, such as "add [401000],
			// 5"; they are coloured from the opening to the closing bracket.
			richTextBox1.HighlightDescriptors.Add(new HighlightDescriptor("[","]",Color.SaddleBrown,null,DescriptorType.ToCloseToken,DescriptorRecognition.StartsWith,false));
			// to hihgight binary string
		    richTextBox1.HighlightDescriptors.Add(new HighlightDescriptor("#","#",Color.SeaGreen,null,DescriptorType.ToCloseToken,DescriptorRecognition.Contains,false));
		
		}
		/// <summary>
		/// Gives the help pane almost the same rules as the editor. The differences are that
		/// "Example:" takes the place of "Call", the last three rules pass true instead of false,
		/// and hex strings are coloured red.
		/// </summary>
		public void highlight_richTextbox2()
		{//same as above
			richTextBox2.Seperators.Add('\r');
			richTextBox2.Seperators.Add('\n');
			richTextBox2.Seperators.Add(' ');
			richTextBox2.Seperators.Add(',');
			richTextBox2.Seperators.Add(' ');
			// to highlight comment
			richTextBox2.HighlightDescriptors.Add
				(new HighlightDescriptor("//", Color.DeepSkyBlue, null, DescriptorType.ToEOL,DescriptorRecognition.Contains,true));
			// // to highlight string
			richTextBox2.HighlightDescriptors.Add(new
				HighlightDescriptor("\"",Color.Red,null,DescriptorType.Word,DescriptorRecognition.Contains,true));
			// to highlight label and variables
			richTextBox2.HighlightDescriptors.Add(new HighlightDescriptor("Var",Color.MediumAquamarine,null,DescriptorType.Word,DescriptorRecognition.WholeWord,true));
			// Every help string has an "Example:" line, so this rule marks where the example
			// starts in the pane.
			richTextBox2.HighlightDescriptors.Add(new HighlightDescriptor("Example:",Color.LightCoral,null,DescriptorType.Word,DescriptorRecognition.WholeWord,true));
			// to highlight commands
			for(int i=0;i<74;i++)
				richTextBox2.HighlightDescriptors.Add(new HighlightDescriptor(list(i),Color.Magenta,null,DescriptorType.Word,DescriptorRecognition.WholeWord,true));

			// to highlight regsiter
			for(int i=0;i<8;i++)
				richTextBox2.HighlightDescriptors.Add(new HighlightDescriptor(list1(i),Color.Blue,null,DescriptorType.Word,DescriptorRecognition.WholeWord,true));
			// to  highlight big comment
			richTextBox2.HighlightDescriptors.Add(new
				HighlightDescriptor("/*","*/",Color.LightSkyBlue,null,DescriptorType.ToCloseToken,
				DescriptorRecognition.StartsWith,true));
			// The loops above must keep the counts 74 and 8, equal to the lengths of the arrays in
			// list and list1; a larger count makes those methods throw an index error while the
			// form loads.
			richTextBox2.HighlightDescriptors.Add(new HighlightDescriptor("[","]",Color.SaddleBrown,null,DescriptorType.ToCloseToken,DescriptorRecognition.StartsWith,true));
			// to hihgight binary string
		    richTextBox2.HighlightDescriptors.Add(new HighlightDescriptor("#","#",Color.Red,null,DescriptorType.ToCloseToken,DescriptorRecognition.Contains,true));
				
		}
		/// <summary>
		/// Feeds the Date line of signature with the long date form of olly_timer.
		/// </summary>
		private string timer()//to add date while adding signature
		{
			return olly_timer.ToLongDateString();
		}
		/// <summary>
		/// Writes the caret's line and column into the status bar, which starts as "Line=1, Ch=0".
		/// The key, mouse, text-change, go-to and wrap handlers call it, so the panel follows every
		/// caret move.
		/// </summary>
		private void find_cur_location()
		{//find current location
			statusBarPanel1.Text=richTextBox1.GetCaretLCPosition.ToString(); 
		}
		/// <summary>
		/// The eight register names used for highlighting. EIP is among them here, but addlist puts
		/// only seven registers into the list box, leaving EIP out.
		/// </summary>
		private string list1(int z)
		{//list of register names
			string[] a = new string[]{"EAX","EBX","ECX","EDX","EBP","ESI","EIP","ESP"};
			return a[z];
		}
		/// <summary>
		/// The 74 command names that are highlighted. They differ from the list box in three ways:
		/// VAR is missing, EXEC is written without /ENDE, and RET comes before REPL. So an index
		/// into this array does not match a list box index.
		/// </summary>
		private string list(int z)
		{//list of command names
			string[] a = new string[]{"$RESULT","$VERSION","#INC","#LOG","ADD","AI",
										 "AN","AND","ASK","ASM","AO","BC","BP","BPCND",
										 "BPL","BPLCND","BPMC","BPHWC","BPHWS","BPRM","BPWM",
										 "CMP","CMT","COB","COE","DBH","DBS","DEC","DM",
										 "DMA","DPE","EOB","EOE","ESTI","ESTO","EVAL","EXEC",
										 "FILL","FIND","FINDOP","GN","GPA","GO","GMI","INC",
										 "JA","JAE","JB","JBE","JE","JMP","JNE","LBL","LOG",
										 "MOV","MSG","MSGYN","OR","PAUSE","RET","REPL","RTR",
										 "RTU","RUN","SHL","SHR","STI","STO","SUB","TI","TICND",
										 "TO","TOCND","XOR"};
			return a[z];
		}
		/// <summary>
		/// Appends 75 command entries, at indices 0 to 74, followed by 7 register entries at
		/// indices 75 to 81. listBoxSelect depends on this exact order.
		/// </summary>
		private void addlist()
		{//add to listbox
			listBox1.Items.AddRange(new Object[] {"$RESULT",
													 "$VERSION",
													 "#INC",
													 "#LOG",
													 "ADD",
													 "AI",
													 "AN",
													 "AND",
													 "ASK",
													 "ASM",
													 "AO",
													 "BC",
													 "BP",
													 "BPCND",
													 "BPL",
													 "BPLCND",
													 "BPMC",
													 "BPHWC",
													 "BPHWS",
													 "BPRM",
													 "BPWM",
													 "CMP",
													 "CMT",
													 "COB",
													 "COE",
													 "DBH",
													 "DBS",
													 "DEC",
													 "DM",
													 "DMA",
													 "DPE",
													 "EOB",
													 "EOE",
													 "ESTI",
													 "ESTO",
													 "EVAL",
													 "EXEC/ENDE",
													 "FILL",
													 "FIND",
													 "FINDOP",
													 "GN",
													 "GPA",
													 "GO",
													 "GMI",
													 "INC",
													 "JA",
													 "JAE",
													 "JB",
													 "JBE",
													 "JE",
													 "JMP",
													 "JNE",
													 "LBL",
													 "LOG",
													 "MOV",
													 "MSG",
													 "MSGYN",
													 "OR",
													 "PAUSE",
													 "REPL",
													 "RET",
													 "RTR",
													 "RTU",
													 "RUN",
													 "SHL",
													 "SHR",
													 "STI",
													 "STO",
													 "SUB",
													 "TI",
													 "TICND",
													 "TO",
													 "TOCND",
													 "VAR",
													 "XOR",
													 "EAX",
													 "EBX",
													 "ECX",
													 "EDX",
													 "EBP",
													 "ESI",
													 "ESP"});
		}
		/// <summary>
		/// Shows the help text for the selected list entry. Each test compares the index with one
		/// value, so at most one assignment runs.
		/// </summary>
		private void listBoxSelect()
		{
			try
			{
				// Index 0 to 74 picks a help string. The register entries at 75 and above, and -1
				// when nothing is selected, match no test, so the pane keeps its current text. For
				// example, index 59 is REPL and index 60 is RET, as in addlist.
				if(listBox1.SelectedIndex == 0)
					richTextBox2.Text=RESULT;
				if(listBox1.SelectedIndex == 1)
					richTextBox2.Text=VERSION;
				if(listBox1.SelectedIndex == 2)
					richTextBox2.Text=INC;
				if(listBox1.SelectedIndex == 3)
					richTextBox2.Text=LOG;
				if(listBox1.SelectedIndex == 4 )
					richTextBox2.Text=ADD;
				if(listBox1.SelectedIndex == 5 )
					richTextBox2.Text=AI;
				if(listBox1.SelectedIndex == 6 )
					richTextBox2.Text=AN;
				if(listBox1.SelectedIndex == 7 )
					richTextBox2.Text=AND;
				if(listBox1.SelectedIndex == 8 )
					richTextBox2.Text=ASK;
				if(listBox1.SelectedIndex == 9 )
					richTextBox2.Text=ASM;
				if(listBox1.SelectedIndex == 10 )
					richTextBox2.Text=AO;
				if(listBox1.SelectedIndex == 11 )
					richTextBox2.Text=BC;
				if(listBox1.SelectedIndex == 12 )
					richTextBox2.Text=BP;
				if(listBox1.SelectedIndex == 13 )
					richTextBox2.Text=BPCND;
				if(listBox1.SelectedIndex == 14 )
					richTextBox2.Text=BPL;
				if(listBox1.SelectedIndex == 15 )
					richTextBox2.Text=BPLCND;
				if(listBox1.SelectedIndex == 16 )
					richTextBox2.Text=BPMC;
				if(listBox1.SelectedIndex == 17 )
					richTextBox2.Text=BPHWC;
				if(listBox1.SelectedIndex == 18 )
					richTextBox2.Text=BPHWS;
				if(listBox1.SelectedIndex == 19 )
					richTextBox2.Text=BPRM;
				if(listBox1.SelectedIndex == 20 )
					richTextBox2.Text=BPWM;
				if(listBox1.SelectedIndex == 21 )
					richTextBox2.Text=CMP;
				if(listBox1.SelectedIndex == 22 )
					richTextBox2.Text=CMT;
				if(listBox1.SelectedIndex == 23 )
					richTextBox2.Text=COB;
				if(listBox1.SelectedIndex == 24 )
					richTextBox2.Text=COE;
				if(listBox1.SelectedIndex == 25 )
					richTextBox2.Text=DBH;
				if(listBox1.SelectedIndex == 26 )
					richTextBox2.Text=DBS;
				if(listBox1.SelectedIndex == 27 )
					richTextBox2.Text=DEC;
				if(listBox1.SelectedIndex == 28 )
					richTextBox2.Text=DM;
				if(listBox1.SelectedIndex == 29)
					richTextBox2.Text=DMA;
				if(listBox1.SelectedIndex == 30 )
					richTextBox2.Text=DPE;
				if(listBox1.SelectedIndex == 31 )
					richTextBox2.Text=EOB;
				if(listBox1.SelectedIndex == 32 )
					richTextBox2.Text=EOE;
				if(listBox1.SelectedIndex == 33 )
					richTextBox2.Text=ESTI;
				if(listBox1.SelectedIndex == 34 )
					richTextBox2.Text=ESTO;
				if(listBox1.SelectedIndex == 35 )
					richTextBox2.Text=EVAL;
				if(listBox1.SelectedIndex == 36 )
					richTextBox2.Text=EXEC;
				if(listBox1.SelectedIndex == 37)
					richTextBox2.Text=FILL;
				if(listBox1.SelectedIndex == 38 )
					richTextBox2.Text=FIND;
				if(listBox1.SelectedIndex == 39 )
					richTextBox2.Text=FINDOP;
				if(listBox1.SelectedIndex == 40 )
					richTextBox2.Text=GN;
				if(listBox1.SelectedIndex == 41 )
					richTextBox2.Text=GPA;
				if(listBox1.SelectedIndex == 42 )
					richTextBox2.Text=GO;
				if(listBox1.SelectedIndex == 43 )
					richTextBox2.Text=GMI;
				if(listBox1.SelectedIndex == 44 )
					richTextBox2.Text=INC1;
				if(listBox1.SelectedIndex == 45 )
					richTextBox2.Text=JA;
				if(listBox1.SelectedIndex == 46 )
					richTextBox2.Text=JAE;
				if(listBox1.SelectedIndex == 47 )
					richTextBox2.Text=JB;
				if(listBox1.SelectedIndex == 48 )
					richTextBox2.Text=JBE;
				if(listBox1.SelectedIndex == 49 )
					richTextBox2.Text=JE;
				if(listBox1.SelectedIndex == 50 )
					richTextBox2.Text=JMP;
				if(listBox1.SelectedIndex == 51 )
					richTextBox2.Text=JNE;
				if(listBox1.SelectedIndex == 52 )
					richTextBox2.Text=LBL;
				if(listBox1.SelectedIndex == 53 )
					richTextBox2.Text=LOG1;
				if(listBox1.SelectedIndex == 54 )
					richTextBox2.Text=MOV;
				if(listBox1.SelectedIndex == 55 )
					richTextBox2.Text=MSG;
				if(listBox1.SelectedIndex == 56 )
					richTextBox2.Text=MSGYN;
				if(listBox1.SelectedIndex == 57 )
					richTextBox2.Text=OR;
				if(listBox1.SelectedIndex == 58 )
					richTextBox2.Text=PAUSE;
				if(listBox1.SelectedIndex == 59 )
					richTextBox2.Text=REPL;
				if(listBox1.SelectedIndex == 60 )
					richTextBox2.Text=RET;
				if(listBox1.SelectedIndex == 61 )
					richTextBox2.Text=RTR;
				if(listBox1.SelectedIndex == 62 )
					richTextBox2.Text=RTU;
				if(listBox1.SelectedIndex == 63 )
					richTextBox2.Text=RUN;
				if(listBox1.SelectedIndex == 64 )
					richTextBox2.Text=SHL;
				if(listBox1.SelectedIndex == 65 )
					richTextBox2.Text=SHR;
				if(listBox1.SelectedIndex == 66 )
					richTextBox2.Text=STI;
				if(listBox1.SelectedIndex == 67 )
					richTextBox2.Text=STO;
				if(listBox1.SelectedIndex == 68 )
					richTextBox2.Text=SUB;
				if(listBox1.SelectedIndex == 69 )
					richTextBox2.Text=TI;
				if(listBox1.SelectedIndex == 70 )
					richTextBox2.Text=TICND;
				if(listBox1.SelectedIndex == 71 )
					richTextBox2.Text=TO;
				if(listBox1.SelectedIndex == 72 )
					richTextBox2.Text=TOCND;
				if(listBox1.SelectedIndex == 73 )
					richTextBox2.Text=VAR;
				if(listBox1.SelectedIndex == 74 )
					richTextBox2.Text=XOR;
				// changing focus to listbox1 it gets focus from scrollbar 
				listBox1.Focus();
			}
			catch
			{}
		}


		/// <summary>
		/// Raised by frm_conf.writeSignature. It appends a block comment with the four values and
		/// the date at the end of the script, wherever the caret is. The block-comment rule then
		/// colours it, and TextChanged marks the script as changed.
		/// </summary>
		public void signature(string  author,string packer,string level,string program)
		{
			richTextBox1.AppendText("/*\n\t============================\n\t                .:[OllyScript Editor v2.0]:.\n\t      Author: "+author+"\n\t      Packer: "+packer+"\n\t      Script for: "+program+"\n\t      Level: "+level+"\n\t      Date: "+timer()+"\n\t ============================\n\t\t"+"\t\t\t\t*/\n");
		}		
		/// <summary>
		/// Raised by the find dialog. It works out the search range from the current selection and
		/// then calls My_FindText, which selects the match it finds.
		/// </summary>
		public void Locate_text(string text_to_find,bool direction,bool match_case)
		{
			// direction is true if search is down and false if search is up
			// match_case is true if case sensitive and f;alse otherwise
			int start_pos = richTextBox1.Text.Length;
			// Searching down begins at the end of the selection, so the match that Find just
			// selected is skipped rather than found again, and a match at the caret is found.
			if(direction)
				start=richTextBox1.SelectionStart + richTextBox1.SelectionLength;
			else
			{// searching up looks backwards through the text before the selection
				start_pos=richTextBox1.SelectionStart;
				start=0;
			}
			// When searching up, start is 0 and the end is the old selection start. The reverse
			// search therefore returns the last match that lies before the selection.
			My_FindText(text_to_find,start  ,start_pos,match_case,!direction);// find first
			// After a match at 12, start becomes 13. After a miss found is -1, so start becomes 0;
			// if Find did not run at all, found still holds the previous match.
			start = found+1;
			richTextBox1.Focus();
		}
		/// <summary>
		/// Pastes the clipboard as plain text only, so any formatting on the clipboard is dropped.
		/// It is used by the toolbar and the context menu.
		/// </summary>
		private void paste()
		{
			System.Windows.Forms.DataFormats.Format myFormat = System.Windows.Forms.DataFormats.GetFormat(System.Windows.Forms.DataFormats.Text);			
			// Determine whether data in the clipboard can be pasted
			if (richTextBox1.CanPaste(myFormat))
				richTextBox1.Paste(myFormat);//paste as a text
			else
				MessageBox.Show("The data format in the clipboard is not supported by this control",
					"Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		/// <summary>
		/// Returns the index of the match, or -1. RichTextBox.Find also selects the match, which is
		/// how the caret reaches it.
		/// </summary>
		public int My_FindText(string text, int start, int end, bool match_case, bool reverse)
		{// deals with  searching
			int return_pos = -1;
			// Reverse makes Find scan from end back toward start.
			RichTextBoxFinds way = reverse ? RichTextBoxFinds.Reverse : RichTextBoxFinds.None;
			// An empty search text or a negative start skips the search and goes straight to the
			// "No more entry" message.
			if (text.Length > 0 && start >= 0)
			{
				// end of -1 means search to the end of the text. Otherwise the range must not be
				// empty. For example, searching up with the caret at 0 gives start 0 and end 0,
				// and searching down from the very end gives start equal to end; both report "No
				// more entry".
				if (end > start || end == -1)
				{
				// The MatchCase and Reverse flags are combined with a bitwise OR, so a
				// case-sensitive search can run in either direction.
				if(match_case){
                    found=richTextBox1.Find(text,start,end,RichTextBoxFinds.MatchCase | way);
					if (found >=0) return_pos=found;
				}
					else{
						found=richTextBox1.Find(text,start,end,way);
						if(found >=0) return_pos= found;
					}
				}
			}
			// Both a failed search and a skipped search end here with the message and a return of
			// -1.
			if(return_pos == -1)
			{
				MessageBox.Show("No more entry");
				// The parameter start hides the field of the same name, so this assignment changes
				// only the local copy.
				start=0;
			}
			return return_pos;
		}
		/// <summary>
		/// ReplaceFound is the index of the last match; startReplace is where the next replace
		/// search begins, and it is reset to 0 whenever a search misses.
		/// </summary>
		int ReplaceFound=0,startReplace=0;
		/// <summary>
		/// Raised by the replace dialog. In replace-all mode a case-sensitive replace rewrites the
		/// whole text at once, while a case-insensitive replace uses a Find-and-overwrite loop. In
		/// single mode it replaces the first match found from startReplace.
		/// </summary>
		public void ReplaceText(string before,string after,bool  ReplaceAll,bool match_case) 
		{
			// An empty search text is refused before any Find runs.
			if(before == "")
				MessageBox.Show("Enter some text to replace","error");
			else{
				// if all should be replaced
				if(ReplaceAll){
					//if match case should be used use this
					if(match_case)
					{
						// String.Replace is case-sensitive and replaces every non-overlapping
						// match from left to right; for example "aXa" with "a" to "b" gives "bXb".
						// Assigning Text replaces the whole content in one step.
						richTextBox1.Text=richTextBox1.Text.Replace(before,after);
					}
					else{
						// Example: in "Foo foo", replacing "foo" with "bar" finds 0, writes "bar"
						// and resumes at 3; it then finds 4, writes "bar" and resumes at 7. The
						// next Find returns -1, which resets startReplace to 0 and ends the loop.
						do{
							// if match case is off use this
							ReplaceFound = richTextBox1.Find(before,startReplace,richTextBox1.Text.Length,RichTextBoxFinds.None);
									
							if(ReplaceFound == -1)// if all the text is replaced
							{
								startReplace=0;// Restore start to 0 --> by doing this if we find the text again it occurs somewhre else
								break;
							}
							// Find has selected the match, and replacing the selected text with
							// itself yields after, so this line overwrites the selection with
							// after.
							richTextBox1.SelectedText = richTextBox1.SelectedText.Replace(richTextBox1.SelectedText,after);
							// Resuming after the inserted text means a replacement that contains
							// the search text is not matched again. For example, "a" to "aa" would
							// otherwise loop forever.
							startReplace = ReplaceFound + after.Length;// continue behind the replaced text
						}	while(ReplaceFound != -1);
					}
				}// if all should not be replaced
				// startReplace is not moved after a single replace, so each call searches again
				// from the same position and replaces the first match left after it.
				if(!ReplaceAll){
					if(!(match_case))
					{
						ReplaceFound = richTextBox1.Find(before,startReplace,richTextBox1.Text.Length,RichTextBoxFinds.None);
									
						if(ReplaceFound == -1)// if all the text is replaced
						{
							startReplace=0;// Restore start to 0 --> by doing this if we find the text again it occurs somewhre else
							return;// that will return control to replace dialog without any problem
						}
						richTextBox1.SelectedText = richTextBox1.SelectedText.Replace(richTextBox1.SelectedText,after);
					}
					// A case-sensitive miss resets startReplace. No message is shown here in
					// either single mode.
					if(match_case)
					{
						ReplaceFound = richTextBox1.Find(before,startReplace,richTextBox1.Text.Length,RichTextBoxFinds.MatchCase);
						if(ReplaceFound == -1)
							startReplace=0; 
						else
							richTextBox1.SelectedText = richTextBox1.SelectedText.Replace(richTextBox1.SelectedText,after);

					}
				}			
			}
		}
		/// <summary>
		/// Raised by the go-to dialog with a 1-based line number. The caret is placed just after
		/// the newline that ends the previous line.
		/// </summary>
		private void Go_to_line(int lineno)
		{
			// count ends as the number of '\n' characters, so the text has count+1 lines.
			// next_line is the index of the newline that closes line lineno-1.
			int count=0,next_line=-1;
			for(int i=0;i<richTextBox1.Text.Length;i++)
				if(richTextBox1.Text[i]=='\n')
				{
					if(count == lineno-2)
						next_line=i;
					count++;
				}
			if(lineno > count+1)
				MessageBox.Show("Line number is out of range","oouch..",MessageBoxButtons.OK,MessageBoxIcon.Information);
			else{
				richTextBox1.SelectionStart=next_line+1;
				find_cur_location();
				richTextBox1.Focus();
			}
		}
		/// <summary>
		/// Undo stays available only while the control still holds an edit to undo.
		/// </summary>
		private void undo()
		{
			if(richTextBox1.CanUndo)
			{
				richTextBox1.Undo();	//doen undo
				// Clearing the buffer right after the undo leaves just one level: a second undo
				// does nothing until the next edit.
				richTextBox1.ClearUndo();// to avoid redo(ctrl-y) etc buffers
			}
		}
		private void listBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			listBoxSelect();
		}

		/// <summary>
		/// Compares the clicked button with each toolbar button in turn. The buttons are separate
		/// objects, so one click runs at most one branch.
		/// </summary>
		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if(e.Button == tb_new)
			{
				filename = DialogS.NewFile(this.richTextBox1,filename,flag);
				// Clear raises TextChanged, which sets flag, so flag has to be cleared after Clear
				// and not before it.
				richTextBox1.Clear();
				flag=false; 
			}
			if(e.Button == tb_open)
			{
				// A cancelled dialog leaves the text and returns the name the script had, or the one
				// it was just saved under. flag is cleared only when a file was read or the script
				// saved under a new name, so that the opened text counts as unchanged until the
				// next edit.
				string before = richTextBox1.Text;
				string opened = DialogS.Open(this.richTextBox1,filename,flag); 
				if(opened != filename || richTextBox1.Text != before)
					flag=false;
				filename = opened;
				this.Text = this.filename;
			}
			if(e.Button == tb_save)
			{
				filename = DialogS.Save(this.richTextBox1,filename,flag);
				this.Text = this.filename;
				if(filename != "")	// "" when the save dialog was cancelled
					flag=false;
			}
			if(e.Button==tb_copy)
				richTextBox1.Copy();
			if(e.Button == tb_cut)
				richTextBox1.Cut();
			if(e.Button == tb_paste)
				paste();
			// Only a non-empty selection is removed; with a bare caret the text is left as it is.
			if(e.Button == tb_delete)
				if(richTextBox1.SelectionLength > 0)
					richTextBox1.SelectedText="";
			if(e.Button == tb_undo)
				undo();
			// Shown modeless here. menu_configurescript hides it first when it is already open
			// this way.
			if(e.Button == tb_signature)
				frm_conf.Show();
			if(e.Button == tb_find)
				frm_find.Show();
			if(e.Button == tb_replace)
				frm_replace.Show();
			if(e.Button == tb_aboutme)
			{
				Forms.O_about about = new Forms.O_about();
				about.ShowDialog();
			}
		}
		/// <summary>
		/// Appends the entry name and a space at the end of the script, not at the caret. Entries
		/// are added exactly as listed, so EXEC/ENDE goes in whole.
		/// </summary>
		private void listBox1_DoubleClick(object sender, System.EventArgs e)
		{
			richTextBox1.AppendText(listBox1.SelectedItem.ToString()+" ");
		
		}

		private void menu_colorandkey_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Follows the same order as the toolbar New button: DialogS first, then Clear, then reset
		/// the flag.
		/// </summary>
		private void menu_New_Click(object sender, System.EventArgs e)
		{
			filename = DialogS.NewFile(this.richTextBox1,filename,flag);
			richTextBox1.Clear();
			flag=false;
		}

		/// <summary>
		/// Applies the same rule as the toolbar Open button for when the loaded text counts as
		/// unchanged.
		/// </summary>
		private void menu_open_Click(object sender, System.EventArgs e)
		{
			string before = richTextBox1.Text;
			string opened = DialogS.Open(this.richTextBox1,filename,flag); 
			if(opened != filename || richTextBox1.Text != before)
				flag=false;
			filename = opened;
			this.Text = this.filename;
		}

		private void richTextBox1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
				find_cur_location();
		}

		private void richTextBox1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			find_cur_location();
		}

		private void richTextBox1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			find_cur_location();
		}

		/// <summary>
		/// Every change sets the dirty flag, including changes made by code such as loading,
		/// clearing, replacing and appending a signature.
		/// </summary>
		private void richTextBox1_TextChanged(object sender, System.EventArgs e)
		{
			find_cur_location();
			flag=true;
		}

		private void menu_timedate_Click(object sender, System.EventArgs e)
		{
			// Adds the current time and date as a block comment at the end of the script.
			richTextBox1.AppendText("/* "+DateTime.Now.ToLongTimeString()+" "+DateTime.Now.ToLongDateString()+" */");
			// These two lines put the caret after the closing marker.
			richTextBox1.SelectionLength=richTextBox1.Text.Length;
			richTextBox1.SelectionStart=richTextBox1.Text.Length;
		}

		/// <summary>
		/// Works like paste(), except that the message uses a warning icon.
		/// </summary>
		private void menu_paste_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.DataFormats.Format Myformat = System.Windows.Forms.DataFormats.GetFormat(System.Windows.Forms.DataFormats.Text);			
							
			// Determine whether data in clipboard can be pasted
			if (richTextBox1.CanPaste(Myformat))
				richTextBox1.Paste(Myformat);
			else
				MessageBox.Show("The data format in the clipboard is not supported by this control",
					"Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>
		/// Copy and cut act only on a non-empty selection, so an empty selection leaves the
		/// clipboard as it was.
		/// </summary>
		private void menu_copy_Click(object sender, System.EventArgs e)
		{
			if(richTextBox1.SelectionLength > 0)
			{
				//if something is selected then copy it do not copy nothing
				richTextBox1.Copy();
			}
		}

		private void menu_cut_Click(object sender, System.EventArgs e)
		{
			if(richTextBox1.SelectionLength > 0)
			{
				//if something is selected then cut it
				richTextBox1.Cut();
			}
		}

		private void menu_selectall_Click(object sender, System.EventArgs e)
		{
			richTextBox1.SelectAll();
		}

		private void menu_undo_Click(object sender, System.EventArgs e)
		{
			undo();
		}

		/// <summary>
		/// printDialog1 works on the same PrintDocument, so the printer chosen in it is the one
		/// Print uses. Print then raises document_PrintPage once per page.
		/// </summary>
		private void menu_print_Click(object sender, System.EventArgs e)
		{
			
			
			// Allow the user to choose the page range he or she would
			// like to print.
			printDialog1.Document =document;
			// printDialog1.PrintToFile is set true in InitializeComponent, and this line lets the
			// user change that choice.
			printDialog1.AllowPrintToFile = true;
			printDialog1.AllowSomePages = true;
						
			// Show the dialog storing the result.
			DialogResult result = printDialog1.ShowDialog();
			// If the result is OK then print the document.
			if(result != DialogResult.OK)
			{}
			else{
				try
				{
					document.Print();
				}
				catch
				{
					MessageBox.Show("Error while printing the file","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
				
		}

		/// <summary>
		/// Any margin changes made in the dialog are stored on the shared document and come back to
		/// document_PrintPage as e.MarginBounds.
		/// </summary>
		private void menu_pageSetup_Click(object sender, System.EventArgs e)
		{
		
			// The document name is the whole script text at the moment this dialog is opened.
			document.DocumentName=richTextBox1.Text;
			pageSetupDialog1.Document=document;
			pageSetupDialog1.ShowDialog();
			
		}

		/// <summary>
		/// printed is where the next page begins in the script; it goes back to 0 after the last
		/// page, so that the next print starts again at the top.
		/// </summary>
		private int printed=0;
		/// <summary>
		/// Draws as many whole lines of the rest of the script as fit inside the margins, then
		/// moves printed forward by the characters drawn.
		/// </summary>
		private void document_PrintPage(object sender, PrintPageEventArgs e)
		{
			int chars,lines;
			string rest = richTextBox1.Text.Substring(printed);
			// LineLimit makes MeasureString count only lines that fit completely, so chars matches
			// exactly what DrawString puts on this page.
			StringFormat format = new StringFormat(StringFormatFlags.LineLimit);
			// Measured and drawn in points, in which Mono's measuring agrees with its drawing; the
			// margins come in hundredths of an inch.
			e.Graphics.PageUnit = GraphicsUnit.Point;
			Rectangle m = e.MarginBounds;
			// Margins come in hundredths of an inch and there are 72 points to the inch, so each
			// unit is 0.72 points. For example, a margin rectangle of 100, 100, 650, 900 becomes
			// 72, 72, 468, 648.
			RectangleF margins = new RectangleF(m.X*0.72f,m.Y*0.72f,m.Width*0.72f,m.Height*0.72f);
			e.Graphics.MeasureString(rest,richTextBox1.Font,margins.Size,format,out chars,out lines);
			e.Graphics.DrawString(rest.Substring(0,chars),richTextBox1.Font,Brushes.Black,margins,format);
			printed += chars;
			// If not one line fits, chars is 0 and printing stops instead of giving endless empty
			// pages. An empty script stops after one page.
			e.HasMorePages = chars > 0 && printed < richTextBox1.Text.Length;
			if(!e.HasMorePages)
				printed=0;
		}

		/// <summary>
		/// Works the same way as the toolbar Save button.
		/// </summary>
		private void menu_save_Click(object sender, System.EventArgs e)
		{
			filename = DialogS.Save(this.richTextBox1,filename,flag);
			this.Text = this.filename;
			if(filename != "")
				flag=false;
		
		}

		private void menu_saveas_Click(object sender, System.EventArgs e)
		{
			// Given no name, SaveAs returns "" when its dialog is cancelled; the script keeps its
			// name and its marker then.
			string saved = DialogS.SaveAs(this.richTextBox1,"",flag);
			if(saved != "")
			{
				filename = saved;
				flag=false;
			}
			// The title is refreshed whether or not the dialog was cancelled.
			this.Text = this.filename;
		}

		/// <summary>
		/// Exit disposes the form only when quit returns false; when it returns true the editor
		/// stays open.
		/// </summary>
		private void menu_exit_Click(object sender, System.EventArgs e)
		{
			if(!DialogS.quit(this.richTextBox1,filename,flag)) 
				this.Dispose();
		}

		/// <summary>
		/// The dialog's top-left corner is placed at the centre of the main form. For example, a
		/// form at 100,100 sized 600 by 400 puts it at 400,300.
		/// </summary>
		private void menu_replace_Click(object sender, System.EventArgs e)
		{
			frm_replace.Location = new Point(this.Location.X+this.Width/2,this.Location.Y+this.Height/2);// show right in middle of the location
			frm_replace.Show();
		
		}

		/// <summary>
		/// The dialog raises writeSignature, which appends a signature through the signature
		/// method.
		/// </summary>
		private void menu_configurescript_Click(object sender, System.EventArgs e)
		{
			frm_conf.Location = new Point(this.Location.X+this.Width/2,this.Location.Y+this.Height/2);// show right in middle of the location
			if(frm_conf.Visible)	// shown from the toolbar: it must be hidden to be shown as a dialog
				frm_conf.Hide();
			frm_conf.ShowDialog();
		}

		/// <summary>
		/// Opened modeless so that searching can be repeated while the script is edited; each
		/// search raises FindText, which calls Locate_text.
		/// </summary>
		private void menu_find_Click(object sender, System.EventArgs e)
		{
			frm_find.Location = new Point(this.Location.X+this.Width/2,this.Location.Y+this.Height/2);// show right in middle of the location
			frm_find.Show();
		}

		private void groupBox1_Enter(object sender, System.EventArgs e)
		{
		
		}

		private void richTextBox1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			find_cur_location();
		}

		/// <summary>
		/// quit gets the current name and dirty flag; when it returns true the close is cancelled
		/// and the editor stays open.
		/// </summary>
		private void Main_Form_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(DialogS.quit(this.richTextBox1,filename,flag) == true)
				e.Cancel=true;
		}

		private void menu_aboutme_Click(object sender, System.EventArgs e)
		{
			Forms.O_about about = new Forms.O_about();
			about.ShowDialog();
		}

		/// <summary>
		/// Handles the Edit menu's Goto item (Ctrl+G). The dialog stays above the editor and out of
		/// the taskbar, and its GoingTo event calls Go_to_line.
		/// </summary>
		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			frm_goto.Location = new Point(this.Location.X+this.Width/2,this.Location.Y+this.Height/2);// show right in middle of the location
			frm_goto.Show();
			frm_goto.TopMost=true;
			frm_goto.ShowInTaskbar=false;
		}

		/// <summary>
		/// Handles the context menu's Undo item and shares undo() with the Edit menu and the
		/// toolbar.
		/// </summary>
		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			undo();
		}

		/// <summary>
		/// Unlike the Edit menu's Cut and Copy, the context-menu versions do not check the
		/// selection length first.
		/// </summary>
		private void cmenu_cut_Click(object sender, System.EventArgs e)
		{
			richTextBox1.Cut();
		}

		private void cmenu_copy_Click(object sender, System.EventArgs e)
		{
			richTextBox1.Copy();
		}

		private void cmenu_paste_Click(object sender, System.EventArgs e)
		{
			paste();
		}

		/// <summary>
		/// Also wired to the Edit menu's Delete item, so both menus remove a selection in the same
		/// way.
		/// </summary>
		private void cmenu_delete_Click(object sender, System.EventArgs e)
		{
			if(richTextBox1.SelectionLength > 0)
				richTextBox1.SelectedText="";
		}

		private void cmenu_selectall_Click(object sender, System.EventArgs e)
		{
			richTextBox1.SelectAll();
		}

		/// <summary>
		/// Any exception from starting the process or sending the key is reported as "File not
		/// found".
		/// </summary>
		private void menu_calculator_Click(object sender, System.EventArgs e)
		{
			try
			{
				Process.Start("calc.exe"); 
				Thread.Sleep(200); 
				// SendKeys goes to whichever window is active after the 200 ms pause, whether or
				// not that is the calculator.
				SendKeys.Send("{F5}"); 
			}
			catch{
				MessageBox.Show("File not found");
			}
		}

		private void menu_about_Click(object sender, System.EventArgs e)
		{
			MessageBox.Show("Sorry! not  documented yet\nIf somebody wants to write help file for this application please mail me");
		}

		/// <summary>
		/// The check mark and WordWrap are toggled separately. They stay in step because both start
		/// off: Checked defaults to false and WordWrap is set false in InitializeComponent.
		/// </summary>
		private void menu_warp_Click(object sender, System.EventArgs e)
		{
			
			menu_warp.Checked= !menu_warp.Checked;
			if(!(menu_warp.Checked))// if not checked
				menu_warp.Text="Word Warped";
			if(menu_warp.Checked)// if file is word warpped
				menu_warp.Text="Word unwarped";// so say ok for word unwarped
			richTextBox1.WordWrap = !richTextBox1.WordWrap;
			// Turning wrapping on or off reflows the lines, so the caret's line number in the
			// status bar is refreshed.
			find_cur_location();
		}

	}
}
