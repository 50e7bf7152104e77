/*
 * Runs one ASP.NET Web Forms page that maintains students, modules and lecturers, and shows which
 * modules a student takes and who is registered on a module; all reads and writes go through the
 * single Lab4DataAccess field. Four panels each have a toggle button, and each toggle hides the
 * other three panels first. Grids are bound while their hidden key column is briefly visible, and
 * a row's select or edit button copies that key into a hidden text box. Later handlers parse that
 * key to find the record in a freshly fetched DataTable. Each maintenance area follows the same
 * order: select a row (fields locked), then New or Edit to unlock fields, then Add or Update,
 * which validate, save, rebind and lock the fields again.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using Lab4.Layers;
namespace Lab4
{
    public partial class Lab4 : System.Web.UI.Page
    {
        /// <summary>
        /// Web Forms builds a new page object for each request, so each request gets its own data
        /// access object.
        /// </summary>
        Lab4DataAccess dbAccess = new Lab4DataAccess();

        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding and panel hiding run only on the first request; postbacks keep control
            // contents through view state, and rerunning startup would overwrite the user's
            // selections and open panels.
            if (!this.IsPostBack)
            {
                startup();
            }
        }

        /// <summary>
        /// Hides all four panels and every validation message, so the first render shows only the
        /// navigation buttons.
        /// </summary>
        void divsOff()
        {
            ModuleInfo.Visible = false;
            StudentMaintenance.Visible = false;
            ModuleDiv.Visible = false;
            Lecturer_Div.Visible = false;
            ModuleNoBlanks.Visible = false;
            ModuleSuccess.Visible = false;
            ModuleTooLong.Visible = false;
            ModuleDuplicate.Visible = false;
            StudentNoBlanks.Visible = false;
            StudentSuccess.Visible = false;
            StudentTooLong.Visible = false;
            Not_Registered.Visible = false;
            Lecturer_NoName.Visible = false;
            Lecturer_TooLong.Visible = false;
            Lecturer_Success.Visible = false;
            Lecturer_validEmail.Visible = false;
        }

        void startup()
        {
            // Runs while ModulesDrop_Hidden is still empty, so the module detail labels start as
            // "No Module Selected".
            refreshModules();
            divsOff();
            populateStudent();
            populateModule();
        }

        protected void DropDownList_students_SelectedIndexChanged(object sender, EventArgs e)
        {
            refreshModules();
        }

        void refreshModules()
        {
            showModuleInfo();
            showRegistered();
        }

        /// <summary>
        /// Fills the lecturer, email and faculty labels and the registered-students list for the
        /// module key held in ModulesDrop_Hidden. getSingleModules must return at least one row,
        /// and only the first row is read.
        /// </summary>
        void showModuleInfo()
        {
            // Clearing first means details from a previously shown module never remain, including
            // on the early return below.
            lecturer.Text = email.Text = faculty.Text = string.Empty;
            RegisteredStudents.Items.Clear();
            if (ModulesDrop_Hidden.Text == string.Empty)
            {
                lecturer.Text = faculty.Text = "No Module Selected";
                return;
            }
            // int.Parse needs the hidden text to be a whole number;
            // module_info_select_button_Click fills it from a grid cell, and
            // student_info_select_button_Click empties it.
            DataTable dt = dbAccess.getSingleModules(int.Parse(ModulesDrop_Hidden.Text));
            lecturer.Text = dt.Rows[0]["lecturer"].ToString();
            email.Text = dt.Rows[0]["lecturer email"].ToString();
            faculty.Text = dt.Rows[0]["fc name"].ToString();
            if (ModulesDrop_Hidden.Text == string.Empty)
            {
                RegisteredStudents.Items.Clear();
                return;
            }
            // Binds the students registered on the same module key, so the list always matches the
            // labels above it.
            RegisteredStudents.DataSource = dbAccess.getRegistered(int.Parse(ModulesDrop_Hidden.Text));
            RegisteredStudents.DataBind();
        }
        void showRegistered() {
        }

        protected void DropDownList_modules_SelectedIndexChanged(object sender, EventArgs e)
        {
            showModuleInfo();
            showRegistered();
        }

        /// <summary>
        /// Toggles the module information panel, hiding the other three panels first, and rebinds
        /// its student grid each time it is clicked.
        /// </summary>
        protected void Button3_Click(object sender, EventArgs e)
        {
            Lecturer_Div.Visible = false;
            StudentMaintenance.Visible = false;
            ModuleDiv.Visible = false;
            // Column 1 holds the student key. Binding while it is visible fills its cells so
            // student_info_select_button_Click can read Cells[1].Text, and hiding it afterwards
            // keeps the key off the rendered grid.
            GridView_ModuleInfo.Columns[1].Visible = true;
            GridView_ModuleInfo.DataSource = dbAccess.getAllStudents();
            GridView_ModuleInfo.DataBind();
            GridView_ModuleInfo.Columns[1].Visible = false;
            // A second click on the same button closes the panel instead of leaving it open.
            if (ModuleInfo.Visible)
            {
                ModuleInfo.Visible = false;
                return;
            }
            ModuleInfo.Visible = true;
        }

        /// <summary>
        /// Opens or closes the student maintenance panel. The fields are reset and locked and the
        /// grid is rebound, leaving only New (Button5) usable until a row is selected.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            studentFieldsOff();
            studentFieldsClear();
            // Column 2 carries the student key that the select and edit handlers read from
            // Cells[2].Text; the column is only visible while binding.
            GridView1.Columns[2].Visible = true;
            GridView1.DataSource = dbAccess.getAllStudents();
            GridView1.DataBind();
            GridView1.Columns[2].Visible = false;
            Button5.Enabled = true;
            StudentNoBlanks.Visible = StudentSuccess.Visible = StudentTooLong.Visible = false;
            ModuleInfo.Visible = false;
            ModuleDiv.Visible = false;
            Lecturer_Div.Visible = false;
            if (StudentMaintenance.Visible)
            {
                StudentMaintenance.Visible = false;
            }
            else
            {
                StudentMaintenance.Visible = true;
            }
        }

        /// <summary>
        /// Clears only the text; enabling and disabling is handled separately by studentFieldsOff
        /// and the button handlers.
        /// </summary>
        void studentFieldsClear() {
            StudFname.Text = StudLname.Text = string.Empty;
        }

        void LecturerFieldsClear()
        {
            Lect_fname.Text = Lect_lname.Text = Lect_email.Text = string.Empty;
        }

        /// <summary>
        /// Rebinds the student grid and locks the student fields. Every add and update calls it so
        /// the grid shows the saved data.
        /// </summary>
        void populateStudent()
        {
            studentFieldsOff();
            GridView1.Columns[2].Visible = true;
            GridView1.DataSource = dbAccess.getAllStudents();
            GridView1.DataBind();
            GridView1.Columns[2].Visible = false;
        }

        /// <summary>
        /// Rebinds the module, lecturer and faculty lists, which rebuilds their items. Callers that
        /// need a particular module selected, such as ModuleUpdate_Click and ModuleAdd_Click, set
        /// the selection again afterwards.
        /// </summary>
        void populateModule()
        {
            studentFieldsOff();
            ModuleList2.DataSource = dbAccess.getAllModule();
            ModuleList2.DataBind();
            LecturerList.DataSource = dbAccess.getAllLecturer();
            LecturerList.DataBind();
            FacultyList.DataSource = dbAccess.getAllFaculty();
            FacultyList.DataBind();
        }

        /// <summary>
        /// Lecturer version of populateStudent: locks the lecturer fields and binds the grid with
        /// its key column (column 2) visible only during binding.
        /// </summary>
        void populateLecturer()
        {
            LecturerFieldsOff();
            Gridview_Lect.Columns[2].Visible = true;
            Gridview_Lect.DataSource = dbAccess.getAllLecturer();
            Gridview_Lect.DataBind();
            Gridview_Lect.Columns[2].Visible = false;
        }

        /// <summary>
        /// Locks the three lecturer text boxes and the New, Add and Update buttons (Button9,
        /// Button10, Button11); handlers re-enable only the buttons that apply at each step.
        /// </summary>
        void LecturerFieldsOff()
        {
            Lect_fname.Enabled= Lect_lname.Enabled= Lect_email.Enabled = Button9.Enabled= Button10.Enabled= Button11.Enabled= false;
        }

        /// <summary>
        /// Locks both name boxes and the New, Add and Update buttons (Button5, Button6, Button7).
        /// </summary>
        void studentFieldsOff()
        {
            StudFname.Enabled = StudLname.Enabled = Button5.Enabled = Button6.Enabled = Button7.Enabled = false;
        }

        /// <summary>
        /// Edit button in a student grid row: rebinds the grid, records the row's key, loads the
        /// names and unlocks the fields together with Update (Button7) and New.
        /// </summary>
        protected void Button4_Click(object sender, EventArgs e)
        {
            studentFieldsOff();
            populateStudent();

            GridViewRow row;
            // The button sits in a template cell, so its NamingContainer is the GridViewRow. Its
            // RowIndex is then used on the freshly rebound grid, which relies on the row order
            // staying the same.
            row = ((GridViewRow)((sender as WebControl).NamingContainer));
            TextBox_hidden.Text = GridView1.Rows[row.RowIndex].Cells[2].Text;

            StudFname.Enabled= StudLname.Enabled = Button7.Enabled= Button5.Enabled= true;
            DataTable dt = dbAccess.getAllStudents();
            // DataTable.Select applies a filter expression; for key 7 the filter is "[student num]
            // = 7". Index [0] takes the first match, so the key must exist in the fetched table or
            // this line throws.
            StudFname.Text = dt.Select("[student num] = " + int.Parse(TextBox_hidden.Text))[0]["first name"].ToString();
            StudLname.Text = dt.Select("[student num] = " + int.Parse(TextBox_hidden.Text))[0]["last name"].ToString();
        }

        /// <summary>
        /// Reloads the names of the student in TextBox_hidden, which discards unsaved edits, hides
        /// the messages and returns to the locked state with only New enabled.
        /// </summary>
        protected void DropDownList2_SelectedIndexChanged(object sender, EventArgs e)
        {
            StudentNoBlanks.Visible = false;
            StudentSuccess.Visible = false;
            StudentTooLong.Visible = false;
            DataTable dt = dbAccess.getAllStudents();
            StudFname.Text = dt.Select("[student num] = " + int.Parse(TextBox_hidden.Text))[0]["first name"].ToString();
            StudLname.Text = dt.Select("[student num] = " + int.Parse(TextBox_hidden.Text))[0]["last name"].ToString();
            studentFieldsOff();
            Button5.Enabled = true;
        }

        /// <summary>
        /// Starts a new student: empties the fields, disables Update so the blank form can only be
        /// saved as a new record, and enables Add (Button6).
        /// </summary>
        protected void Button5_Click(object sender, EventArgs e)
        {
            studentFieldsClear();
            Button7.Enabled = false;
            StudFname.Enabled = StudLname.Enabled = Button6.Enabled = true;
        }

        /// <summary>
        /// Adds a student after validation. Both names are required and each must be 3 to 10
        /// characters long.
        /// </summary>
        protected void Button6_Click(object sender, EventArgs e)
        {
            StudentNoBlanks.Visible = StudentSuccess.Visible = StudentTooLong.Visible = false;
            if (StudFname.Text == string.Empty || StudLname.Text == string.Empty)
            {
                StudentNoBlanks.Visible = true;
                return;
            }
            // Example: "Al" with "Smith" fails because "Al" has 2 characters, and both boxes are
            // cleared. "Alan" with "Smith" passes.
            if (StudFname.Text.Length > 10 || StudFname.Text.Length < 3 || StudLname.Text.Length > 10 || StudLname.Text.Length < 3)
            {
                StudentTooLong.Visible = true;
                StudFname.Text = string.Empty;
                StudLname.Text = string.Empty;
                return;
            }
            // After the save, the grid is rebound so the new student appears, and the form returns
            // to the locked state with only New enabled.
            dbAccess.addStudent(StudFname.Text, StudLname.Text);
            populateStudent();
            studentFieldsClear();
            studentFieldsOff();
            Button5.Enabled = true;
            StudentSuccess.Visible = true;
        }

        /// <summary>
        /// Updates the student whose key is in TextBox_hidden, using the same blank and 3 to 10
        /// character rules as Add.
        /// </summary>
        protected void Button7_Click(object sender, EventArgs e)
        {
            StudentNoBlanks.Visible = StudentSuccess.Visible = StudentTooLong.Visible = false;
            if (StudFname.Text == string.Empty || StudLname.Text == string.Empty)
            {
                StudentNoBlanks.Visible = true;
                return;
            }
            if (StudFname.Text.Length > 10 || StudFname.Text.Length < 3 || StudLname.Text.Length > 10 || StudLname.Text.Length < 3)
            {
                StudentTooLong.Visible = true;
                StudFname.Text = string.Empty;
                StudLname.Text = string.Empty;
                return;
            }
            // The key comes from the last select or edit click; an empty or non-numeric value
            // makes int.Parse throw.
            dbAccess.updateStudent(int.Parse(TextBox_hidden.Text), StudFname.Text, StudLname.Text);
            populateStudent();
            studentFieldsClear();
            studentFieldsOff();
            Button5.Enabled = true;
            StudentSuccess.Visible = true;
        }



        /// <summary>
        /// Locks the module code box, both dropdowns and the Add and Update buttons; New
        /// (ModuleNew) is handled separately by callers.
        /// </summary>
        void moduleFieldsOff()
        {
            ModuleName.Enabled = LecturerList.Enabled = FacultyList.Enabled= ModuleAdd.Enabled= ModuleUpdate.Enabled = false;
        }

        void moduleFieldsClear()
        {
            ModuleName.Text = string.Empty;
        }

        /// <summary>
        /// Toggles the module maintenance panel after rebinding the lists and module grid. It then
        /// loads the code, lecturer and faculty of whichever module ModuleList2 now shows, which is
        /// its first item after the rebind.
        /// </summary>
        protected void Button2_Click(object sender, EventArgs e)
        {
            populateModule();
            moduleFieldsOff();
            moduleFieldsClear();
            // Column 2 holds the module key read by ModuleEdit_Click and
            // Modules_select_button_Click.
            GridView_modules.Columns[2].Visible = true;
            GridView_modules.DataSource = dbAccess.getAllModule();
            GridView_modules.DataBind();
            GridView_modules.Columns[2].Visible = false;
            ModuleNew.Enabled = true;
            ModuleInfo.Visible = false;
            StudentMaintenance.Visible = false;
            Lecturer_Div.Visible = false;
            if (ModuleDiv.Visible)
            {
                ModuleDiv.Visible = false;
            }
            else
            {
                ModuleDiv.Visible = true;
            }
            DataTable dt = dbAccess.getAllModule();
            // DropDownList reports its first item as selected when none is chosen, so ModuleList2
            // must hold at least one item or int.Parse fails on an empty value.
            ModuleName.Text = dt.Select("[module num] = " + int.Parse(ModuleList2.SelectedValue))[0]["module code"].ToString();
            LecturerList.SelectedValue = dt.Select("[module num] = " + int.Parse(ModuleList2.SelectedValue))[0]["lecturer num"].ToString();
            LecturerList.DataBind();
            FacultyList.SelectedValue = dt.Select("[module num] = " + int.Parse(ModuleList2.SelectedValue))[0]["fc num"].ToString();
            FacultyList.DataBind();
        }

        /// <summary>
        /// Loads the chosen module's code, lecturer and faculty into the locked fields and clears
        /// all module messages, leaving only New enabled.
        /// </summary>
        protected void ModuleList2_SelectedIndexChanged(object sender, EventArgs e)
        {
            ModuleNoBlanks.Visible = false;
            ModuleSuccess.Visible = false;
            ModuleTooLong.Visible = false;
            ModuleDuplicate.Visible = false;
            DataTable dt = dbAccess.getAllModule();
            ModuleName.Text = dt.Select("[module num] = " + int.Parse(ModuleList2.SelectedValue))[0]["module code"].ToString();
            LecturerList.SelectedValue = dt.Select("[module num] = " + int.Parse(ModuleList2.SelectedValue))[0]["lecturer num"].ToString();
            LecturerList.DataBind();
            FacultyList.SelectedValue = dt.Select("[module num] = " + int.Parse(ModuleList2.SelectedValue))[0]["fc num"].ToString();
            FacultyList.DataBind();
            moduleFieldsOff();
            ModuleNew.Enabled = true;
        }

        /// <summary>
        /// Edit button in a module grid row. It also sets ModuleList2 to the row's key, because
        /// ModuleUpdate_Click reads the module key from ModuleList2 and not from the hidden box.
        /// </summary>
        protected void ModuleEdit_Click(object sender, EventArgs e)
        {
            moduleFieldsOff();
            LecturerList.Enabled = FacultyList.Enabled=ModuleUpdate.Enabled= ModuleName.Enabled = true;
            GridViewRow row;
            row = ((GridViewRow)((sender as WebControl).NamingContainer));
            Module_TextBox_hidden.Text = GridView_modules.Rows[row.RowIndex].Cells[2].Text;
            ModuleList2.SelectedValue = Module_TextBox_hidden.Text;

            DataTable dt = dbAccess.getAllModule();
            ModuleName.Text = dt.Select("[module num] = " + int.Parse(Module_TextBox_hidden.Text))[0]["module code"].ToString();
            LecturerList.SelectedValue = dt.Select("[module num] = " + int.Parse(Module_TextBox_hidden.Text))[0]["lecturer num"].ToString();
            LecturerList.DataBind();
            FacultyList.SelectedValue = dt.Select("[module num] = " + int.Parse(Module_TextBox_hidden.Text))[0]["fc num"].ToString();
            FacultyList.DataBind();
        }

        /// <summary>
        /// Starts a new module: empties the code, disables Update and enables the fields and Add,
        /// keeping the current lecturer and faculty choices.
        /// </summary>
        protected void ModuleNew_Click(object sender, EventArgs e)
        {
            moduleFieldsClear();
            ModuleUpdate.Enabled = false;
            LecturerList.Enabled = FacultyList.Enabled = ModuleName.Enabled = ModuleAdd.Enabled = true;
        }

        /// <summary>
        /// Updates the module selected in ModuleList2. The code must not be empty and may be at
        /// most 10 characters long.
        /// </summary>
        protected void ModuleUpdate_Click(object sender, EventArgs e)
        {
            ModuleNoBlanks.Visible = ModuleSuccess.Visible = ModuleTooLong.Visible = ModuleDuplicate.Visible = false;
            if (ModuleName.Text == string.Empty)
            {
                ModuleNoBlanks.Visible = true;
                return;
            }
            if (ModuleName.Text.Length > 10)
            {
                ModuleTooLong.Visible = true;
                ModuleName.Text = string.Empty;
                return;
            }
            dbAccess.updateModule(int.Parse(ModuleList2.SelectedValue), ModuleName.Text, int.Parse(FacultyList.SelectedValue), int.Parse(LecturerList.SelectedValue));
            // The key is saved before populateModule rebuilds ModuleList2's items, and then put
            // back so the form shows the module that was just updated.
            int val = int.Parse(ModuleList2.SelectedValue);
            moduleFieldsClear();
            populateModule();
            DataTable dt = dbAccess.getAllModule();
            ModuleList2.SelectedValue = val.ToString();
            ModuleName.Text = dt.Select("[module num] = " + int.Parse(ModuleList2.SelectedValue))[0]["module code"].ToString();
            LecturerList.SelectedValue = dt.Select("[module num] = " + int.Parse(ModuleList2.SelectedValue))[0]["lecturer num"].ToString();
            FacultyList.SelectedValue = dt.Select("[module num] = " + int.Parse(ModuleList2.SelectedValue))[0]["fc num"].ToString();
            moduleFieldsOff();
            ModuleNew.Enabled = true;
            ModuleSuccess.Visible = true;
        }

        /// <summary>
        /// Adds a module when its code is 4 to 10 characters long and does not match the text of
        /// any existing ModuleList2 item.
        /// </summary>
        protected void ModuleAdd_Click(object sender, EventArgs e)
        {
            ModuleNoBlanks.Visible = ModuleSuccess.Visible = ModuleTooLong.Visible = ModuleDuplicate.Visible = false;
            if (ModuleName.Text == string.Empty)
            {
                ModuleNoBlanks.Visible = true;
                return;
            }
            if (ModuleName.Text.Length > 10 || ModuleName.Text.Length < 4)
            {
                ModuleTooLong.Visible = true;
                ModuleName.Text = string.Empty;
                return;
            }
            foreach (ListItem li in ModuleList2.Items)
            {
                // Uses exact, case-sensitive string equality, so "CS101" is not treated as a
                // duplicate of an existing "cs101".
                if (li.Text == ModuleName.Text)
                {
                    ModuleDuplicate.Visible = true;
                    return;
                }
            }
            dbAccess.addModule(ModuleName.Text, int.Parse(FacultyList.SelectedValue), int.Parse(LecturerList.SelectedValue));
            populateModule();
            // Selects the new module by its code, which the duplicate check kept unique.
            // ModuleName.Text must still hold the code here, so the field is cleared only
            // afterwards.
            ModuleList2.SelectedValue = ModuleList2.Items.FindByText(ModuleName.Text).Value;
            DataTable dt = dbAccess.getAllModule();
            moduleFieldsClear();
            ModuleName.Text = dt.Select("[module num] = " + int.Parse(ModuleList2.SelectedValue))[0]["module code"].ToString();
            LecturerList.SelectedValue = dt.Select("[module num] = " + int.Parse(ModuleList2.SelectedValue))[0]["lecturer num"].ToString();
            FacultyList.SelectedValue = dt.Select("[module num] = " + int.Parse(ModuleList2.SelectedValue))[0]["fc num"].ToString();
            moduleFieldsOff();
            ModuleNew.Enabled = true;
            ModuleSuccess.Visible = true;
        }

        /// <summary>
        /// Selects a student row without unlocking editing: it stores the key, highlights the row
        /// and shows the names read-only with New enabled.
        /// </summary>
        protected void select_button_Click(object sender, EventArgs e)
        {
            studentFieldsOff();

            GridViewRow row;
            row = ((GridViewRow)((sender as WebControl).NamingContainer));
            TextBox_hidden.Text = GridView1.Rows[row.RowIndex].Cells[2].Text;

            // Each pass clears row i and colours the clicked row again, so after the loop only the
            // clicked row stays highlighted.
            for (int i = 0; i < GridView1.Rows.Count; i++)
            {
                GridView1.Rows[i].BackColor = System.Drawing.Color.Empty;
                GridView1.Rows[row.RowIndex].BackColor = System.Drawing.Color.DarkKhaki;
            }

            DataTable dt = dbAccess.getAllStudents();
            StudFname.Text = dt.Select("[student num] = " + int.Parse(TextBox_hidden.Text))[0]["first name"].ToString();
            StudLname.Text = dt.Select("[student num] = " + int.Parse(TextBox_hidden.Text))[0]["last name"].ToString();
            studentFieldsOff();
            Button5.Enabled = true;
        }

        /// <summary>
        /// Module grid select: hides the module messages, stores the row key, highlights the row
        /// and loads the module's details into the locked fields.
        /// </summary>
        protected void Modules_select_button_Click(object sender, EventArgs e)
        {
            ModuleNoBlanks.Visible = false;
            ModuleSuccess.Visible = false;
            ModuleTooLong.Visible = false;
            ModuleDuplicate.Visible = false;

            GridViewRow row;
            row = ((GridViewRow)((sender as WebControl).NamingContainer));
            Module_TextBox_hidden.Text = GridView_modules.Rows[row.RowIndex].Cells[2].Text;

            for (int i = 0; i < GridView_modules.Rows.Count; i++)
            {
                GridView_modules.Rows[i].BackColor = System.Drawing.Color.Empty;
                GridView_modules.Rows[row.RowIndex].BackColor = System.Drawing.Color.DarkKhaki;
            }

            DataTable dt = dbAccess.getAllModule();
            ModuleName.Text = dt.Select("[module num] = " + int.Parse(Module_TextBox_hidden.Text))[0]["module code"].ToString();
            LecturerList.SelectedValue = dt.Select("[module num] = " + int.Parse(Module_TextBox_hidden.Text))[0]["lecturer num"].ToString();
            LecturerList.DataBind();
            FacultyList.SelectedValue = dt.Select("[module num] = " + int.Parse(Module_TextBox_hidden.Text))[0]["fc num"].ToString();
            FacultyList.DataBind();
            moduleFieldsOff();
            ModuleNew.Enabled = true;
        }

        /// <summary>
        /// Shows the modules of the clicked student in the module information panel, and resets the
        /// module details because no module is chosen yet.
        /// </summary>
        protected void student_info_select_button_Click(object sender, EventArgs e)
        {
            // Emptying the key makes showModuleInfo show "No Module Selected" and clear the
            // registered list.
            ModulesDrop_Hidden.Text = string.Empty;
            showModuleInfo();
            Not_Registered.Visible = false;
            GridViewRow row;
            row = ((GridViewRow)((sender as WebControl).NamingContainer));
            info_modules_hidden.Text = GridView_ModuleInfo.Rows[row.RowIndex].Cells[1].Text;
            for (int i = 0; i < GridView_ModuleInfo.Rows.Count; i++)
            {
                GridView_ModuleInfo.Rows[i].BackColor = System.Drawing.Color.Empty;
                GridView_ModuleInfo.Rows[row.RowIndex].BackColor = System.Drawing.Color.DarkKhaki;
            }
            // Column 1 of this grid holds the module key that module_info_select_button_Click
            // copies into ModulesDrop_Hidden.
            GridView_Modules_Info.Columns[1].Visible = true;
            GridView_Modules_Info.DataSource = dbAccess.getAllModules(int.Parse(info_modules_hidden.Text));
            GridView_Modules_Info.DataBind();
            GridView_Modules_Info.Columns[1].Visible = false;

            // Zero bound rows means the student takes no modules, which is shown as the
            // Not_Registered message.
            if (GridView_Modules_Info.Rows.Count == 0)
            {
                Not_Registered.Visible = true;
            }
        }

        /// <summary>
        /// Stores the clicked module's key, highlights its row and shows its lecturer, faculty and
        /// registered students.
        /// </summary>
        protected void module_info_select_button_Click(object sender, EventArgs e)
        {
            GridViewRow row;
            row = ((GridViewRow)((sender as WebControl).NamingContainer));
            ModulesDrop_Hidden.Text = GridView_Modules_Info.Rows[row.RowIndex].Cells[1].Text;
            for (int i = 0; i < GridView_Modules_Info.Rows.Count; i++)
            {
                GridView_Modules_Info.Rows[i].BackColor = System.Drawing.Color.Empty;
                GridView_Modules_Info.Rows[row.RowIndex].BackColor = System.Drawing.Color.DarkKhaki;
            }
            showModuleInfo();
        }

        //This is the LECTURER AREA
        protected void Button8_Click(object sender, EventArgs e)
        {
            // Opens or closes the lecturer panel after rebinding its grid and clearing and locking
            // the fields. New (Button9) is re-enabled last because LecturerFieldsOff disables it.
            populateLecturer();
            LecturerFieldsOff();
            LecturerFieldsClear();
            StudentMaintenance.Visible = false;
            ModuleInfo.Visible = false;
            ModuleDiv.Visible = false;
            if (Lecturer_Div.Visible)
            {
                Lecturer_Div.Visible = false;
            }
            else
            {
                Lecturer_Div.Visible = true;
            }
            Button9.Enabled = true;
        }

        /// <summary>
        /// Updates the lecturer whose key is in Lect_box_hidden. All three fields are required,
        /// both names must be 3 to 12 characters long, and the email must contain "@".
        /// </summary>
        protected void Button11_Click(object sender, EventArgs e)
        {
            Lecturer_Success.Visible = Lecturer_NoName.Visible = Lecturer_TooLong.Visible = Lecturer_validEmail.Visible = false;
            if (Lect_fname.Text == string.Empty || Lect_lname.Text== string.Empty || Lect_email.Text == string.Empty)
            {
                Lecturer_NoName.Visible = true;
                return;
            }
            // When a name fails this check, only the two name boxes are cleared and the email is
            // kept; "Jo" with "Murphy" fails because "Jo" has 2 characters.
            if (Lect_fname.Text.Length > 12 || Lect_fname.Text.Length < 3 || Lect_lname.Text.Length > 12 || Lect_lname.Text.Length < 3)
            {
                Lecturer_TooLong.Visible = true;
                Lect_fname.Text = string.Empty;
                Lect_lname.Text = string.Empty;
                return;
            }
            // This is the only email check: any text with an "@" anywhere passes.
            if (!Lect_email.Text.Contains("@"))
            {
                Lecturer_validEmail.Visible = true;
                Lect_email.Text= string.Empty;
                return;
            }
            dbAccess.updateLecturer(int.Parse(Lect_box_hidden.Text), Lect_fname.Text, Lect_lname.Text, Lect_email.Text);
            populateLecturer();
            LecturerFieldsClear();
            LecturerFieldsOff();
            Button9.Enabled = true;
            Lecturer_Success.Visible = true;
        }

        /// <summary>
        /// Selects a lecturer row read-only: it stores the key from Cells[2], highlights the row
        /// and shows the lecturer's names and email with only New enabled.
        /// </summary>
        protected void Lect_select_button_Click(object sender, EventArgs e)
        {
            LecturerFieldsOff();
            Lecturer_Success.Visible = Lecturer_NoName.Visible = Lecturer_TooLong.Visible = Lecturer_validEmail.Visible = false;
            GridViewRow row;
            row = ((GridViewRow)((sender as WebControl).NamingContainer));
            Lect_box_hidden.Text= Gridview_Lect.Rows[row.RowIndex].Cells[2].Text;

            for (int i = 0; i < Gridview_Lect.Rows.Count; i++)
            {
                Gridview_Lect.Rows[i].BackColor = System.Drawing.Color.Empty;
                Gridview_Lect.Rows[row.RowIndex].BackColor = System.Drawing.Color.DarkKhaki;
            }

            DataTable dt = dbAccess.getAllLecturer();
            Lect_fname.Text = dt.Select("[lecturer num] = " + int.Parse(Lect_box_hidden.Text))[0]["lecturer first name"].ToString();
            Lect_lname.Text = dt.Select("[lecturer num] = " + int.Parse(Lect_box_hidden.Text))[0]["lecturer lastname"].ToString();
            Lect_email.Text = dt.Select("[lecturer num] = " + int.Parse(Lect_box_hidden.Text))[0]["lecturer email"].ToString();
            LecturerFieldsOff();
            Button9.Enabled = true;
        }

        /// <summary>
        /// Edit button in a lecturer row: it rebinds the grid, stores the row key, loads the record
        /// and unlocks the fields together with New and Update (Button11).
        /// </summary>
        protected void Lect_editbutton_Click(object sender, EventArgs e)
        {
            LecturerFieldsOff();
            populateLecturer();
            GridViewRow row;
            row = ((GridViewRow)((sender as WebControl).NamingContainer));
            Lect_box_hidden.Text = Gridview_Lect.Rows[row.RowIndex].Cells[2].Text;


            Lect_fname.Enabled = Lect_lname.Enabled = Lect_email.Enabled = Button9.Enabled = Button11.Enabled = true;
            DataTable dt = dbAccess.getAllLecturer();
            Lect_fname.Text = dt.Select("[lecturer num] = " + int.Parse(Lect_box_hidden.Text))[0]["lecturer first name"].ToString();
            Lect_lname.Text = dt.Select("[lecturer num] = " + int.Parse(Lect_box_hidden.Text))[0]["lecturer lastname"].ToString();
            Lect_email.Text = dt.Select("[lecturer num] = " + int.Parse(Lect_box_hidden.Text))[0]["lecturer email"].ToString();
        }

        /// <summary>
        /// Adds a lecturer using the same blank, 3 to 12 character and "@" rules as the update,
        /// then rebinds the grid and locks the form with only New enabled.
        /// </summary>
        protected void Button10_Click(object sender, EventArgs e)
        {
            Lecturer_Success.Visible = Lecturer_NoName.Visible = Lecturer_TooLong.Visible = Lecturer_validEmail.Visible = false;
            if (Lect_fname.Text == string.Empty || Lect_lname.Text == string.Empty || Lect_email.Text == string.Empty)
            {
                Lecturer_NoName.Visible = true;
                return;
            }
            if (Lect_fname.Text.Length > 12 || Lect_fname.Text.Length < 3 || Lect_lname.Text.Length > 12 || Lect_lname.Text.Length < 3)
            {
                Lecturer_TooLong.Visible = true;
                Lect_fname.Text = string.Empty;
                Lect_lname.Text = string.Empty;
                return;
            }
            if (!Lect_email.Text.Contains("@"))
            {
                Lecturer_validEmail.Visible = true;
                Lect_email.Text = string.Empty;
                return;
            }
            dbAccess.addLecturer(Lect_fname.Text, Lect_lname.Text, Lect_email.Text);
            populateLecturer();
            LecturerFieldsClear();
            LecturerFieldsOff();
            Button9.Enabled = true;
            Lecturer_Success.Visible = true;
        }

        /// <summary>
        /// Starts a new lecturer: clears the fields, disables Update so the blank form cannot
        /// overwrite the selected record, and enables the fields and Add (Button10).
        /// </summary>
        protected void Button9_Click(object sender, EventArgs e)
        {
            LecturerFieldsClear();
            Button11.Enabled = false;
            Lect_fname.Enabled = Lect_lname.Enabled = Lect_email.Enabled = Button10.Enabled = true;

        }
    }
}
