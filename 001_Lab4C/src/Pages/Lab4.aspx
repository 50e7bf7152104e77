<%@ Page Language="C#" AutoEventWireup="true" Inherits="Lab4.Lab4" %>

<!DOCTYPE html>
<html>
<head>
    <title>Students, modules and lecturers</title>
</head>
<body>
    <form id="form1" runat="server">
        <div id="divMain" runat="server">
            <div id="collapseExample" runat="server">
                <asp:Button ID="Button1" runat="server" Text="Students" OnClick="Button1_Click" />
                <asp:Button ID="Button2" runat="server" Text="Modules" OnClick="Button2_Click" />
                <asp:Button ID="Button8" runat="server" Text="Lecturers" OnClick="Button8_Click" />
                <asp:Button ID="Button3" runat="server" Text="Module Info" OnClick="Button3_Click" />
            </div>

            <div id="ModuleInfo" runat="server">
                <h2><asp:Label ID="Title" runat="server" Text="Module Info" /></h2>
                <asp:GridView ID="GridView_ModuleInfo" runat="server" AutoGenerateColumns="false">
                    <Columns>
                        <asp:TemplateField>
                            <ItemTemplate>
                                <asp:Button ID="student_info_select_button" runat="server" Text="Select" OnClick="student_info_select_button_Click" />
                            </ItemTemplate>
                        </asp:TemplateField>
                        <asp:BoundField DataField="student num" HeaderText="Number" />
                        <asp:BoundField DataField="first name" HeaderText="First name" />
                        <asp:BoundField DataField="last name" HeaderText="Last name" />
                    </Columns>
                </asp:GridView>
                <asp:TextBox ID="info_modules_hidden" runat="server" Visible="false" />
                <asp:GridView ID="GridView_Modules_Info" runat="server" AutoGenerateColumns="false">
                    <Columns>
                        <asp:TemplateField>
                            <ItemTemplate>
                                <asp:Button ID="module_info_select_button" runat="server" Text="Select" OnClick="module_info_select_button_Click" />
                            </ItemTemplate>
                        </asp:TemplateField>
                        <asp:BoundField DataField="module num" HeaderText="Number" />
                        <asp:BoundField DataField="module code" HeaderText="Module" />
                    </Columns>
                </asp:GridView>
                <div id="Not_Registered" runat="server">The student is not registered for any module.</div>
                <asp:TextBox ID="ModulesDrop_Hidden" runat="server" Visible="false" />
                <p><asp:Label ID="Label2" runat="server" Text="Lecturer:" /> <asp:Label ID="lecturer" runat="server" /> <asp:Label ID="email" runat="server" /></p>
                <p><asp:Label ID="Label3" runat="server" Text="Faculty:" /> <asp:Label ID="faculty" runat="server" /></p>
                <p><asp:Label ID="Label4" runat="server" Text="Registered students:" />
                    <asp:DropDownList ID="RegisteredStudents" runat="server" DataTextField="student" DataValueField="student num" /></p>
            </div>

            <div id="Lecturer_Div" runat="server">
                <h2><asp:Label ID="Label1" runat="server" Text="Lecturers" /></h2>
                <div id="Lecturer_NoName" runat="server">Names and e-mail may not be blank.</div>
                <div id="Lecturer_TooLong" runat="server">Names must be 3 to 12 letters long.</div>
                <div id="Lecturer_validEmail" runat="server">Enter a valid e-mail address.</div>
                <div id="Lecturer_Success" runat="server">The lecturer was saved.</div>
                <asp:GridView ID="Gridview_Lect" runat="server" AutoGenerateColumns="false">
                    <Columns>
                        <asp:TemplateField>
                            <ItemTemplate>
                                <asp:Button ID="Lect_select_button" runat="server" Text="Select" OnClick="Lect_select_button_Click" />
                            </ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField>
                            <ItemTemplate>
                                <asp:Button ID="Lect_editbutton" runat="server" Text="Edit" OnClick="Lect_editbutton_Click" />
                            </ItemTemplate>
                        </asp:TemplateField>
                        <asp:BoundField DataField="lecturer num" HeaderText="Number" />
                        <asp:BoundField DataField="lecturer first name" HeaderText="First name" />
                        <asp:BoundField DataField="lecturer lastname" HeaderText="Last name" />
                        <asp:BoundField DataField="lecturer email" HeaderText="E-mail" />
                    </Columns>
                </asp:GridView>
                <asp:TextBox ID="Lect_box_hidden" runat="server" Visible="false" />
                <p><asp:Label ID="Label8" runat="server" Text="First name" /> <asp:TextBox ID="Lect_fname" runat="server" /></p>
                <p><asp:Label ID="Label9" runat="server" Text="Last name" /> <asp:TextBox ID="Lect_lname" runat="server" /></p>
                <p><asp:Label ID="Label10" runat="server" Text="E-mail" /> <asp:TextBox ID="Lect_email" runat="server" /></p>
                <asp:Button ID="Button9" runat="server" Text="New" OnClick="Button9_Click" />
                <asp:Button ID="Button10" runat="server" Text="Add" OnClick="Button10_Click" />
                <asp:Button ID="Button11" runat="server" Text="Update" OnClick="Button11_Click" />
            </div>

            <div id="StudentMaintenance" runat="server">
                <h2><asp:Label ID="Label5" runat="server" Text="Students" /></h2>
                <div id="StudentNoBlanks" runat="server">Names may not be blank.</div>
                <div id="StudentTooLong" runat="server">Names must be 3 to 10 letters long.</div>
                <div id="StudentSuccess" runat="server">The student was saved.</div>
                <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false">
                    <Columns>
                        <asp:TemplateField>
                            <ItemTemplate>
                                <asp:Button ID="select_button" runat="server" Text="Select" OnClick="select_button_Click" />
                            </ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField>
                            <ItemTemplate>
                                <asp:Button ID="Button4" runat="server" Text="Edit" OnClick="Button4_Click" />
                            </ItemTemplate>
                        </asp:TemplateField>
                        <asp:BoundField DataField="student num" HeaderText="Number" />
                        <asp:BoundField DataField="first name" HeaderText="First name" />
                        <asp:BoundField DataField="last name" HeaderText="Last name" />
                    </Columns>
                </asp:GridView>
                <asp:TextBox ID="TextBox_hidden" runat="server" Visible="false" />
                <asp:DropDownList ID="DropDownList2" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList2_SelectedIndexChanged" />
                <p><asp:Label ID="Label6" runat="server" Text="First name" /> <asp:TextBox ID="StudFname" runat="server" /></p>
                <p><asp:Label ID="Label7" runat="server" Text="Last name" /> <asp:TextBox ID="StudLname" runat="server" /></p>
                <asp:Button ID="Button5" runat="server" Text="New" OnClick="Button5_Click" />
                <asp:Button ID="Button6" runat="server" Text="Add" OnClick="Button6_Click" />
                <asp:Button ID="Button7" runat="server" Text="Update" OnClick="Button7_Click" />
            </div>

            <div id="ModuleDiv" runat="server">
                <h2><asp:Label ID="TitleModule" runat="server" Text="Modules" /></h2>
                <div id="ModuleNoBlanks" runat="server">The module code may not be blank.</div>
                <div id="ModuleTooLong" runat="server">The module code must be 4 to 10 characters long.</div>
                <div id="ModuleDuplicate" runat="server">That module code is already in use.</div>
                <div id="ModuleSuccess" runat="server">The module was saved.</div>
                <asp:GridView ID="GridView_modules" runat="server" AutoGenerateColumns="false">
                    <Columns>
                        <asp:TemplateField>
                            <ItemTemplate>
                                <asp:Button ID="Modules_select_button" runat="server" Text="Select" OnClick="Modules_select_button_Click" />
                            </ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField>
                            <ItemTemplate>
                                <asp:Button ID="ModuleEdit" runat="server" Text="Edit" OnClick="ModuleEdit_Click" />
                            </ItemTemplate>
                        </asp:TemplateField>
                        <asp:BoundField DataField="module num" HeaderText="Number" />
                        <asp:BoundField DataField="module code" HeaderText="Module" />
                        <asp:BoundField DataField="lecturer" HeaderText="Lecturer" />
                        <asp:BoundField DataField="fc name" HeaderText="Faculty" />
                    </Columns>
                </asp:GridView>
                <asp:TextBox ID="Module_TextBox_hidden" runat="server" Visible="false" />
                <p><asp:DropDownList ID="ModuleList2" runat="server" AutoPostBack="true" DataTextField="module code" DataValueField="module num" OnSelectedIndexChanged="ModuleList2_SelectedIndexChanged" /></p>
                <p><asp:TextBox ID="ModuleName" runat="server" />
                    <asp:DropDownList ID="LecturerList" runat="server" DataTextField="lecturer lastname" DataValueField="lecturer num" />
                    <asp:DropDownList ID="FacultyList" runat="server" DataTextField="fc name" DataValueField="fc num" /></p>
                <asp:Button ID="ModuleNew" runat="server" Text="New" OnClick="ModuleNew_Click" />
                <asp:Button ID="ModuleAdd" runat="server" Text="Add" OnClick="ModuleAdd_Click" />
                <asp:Button ID="ModuleUpdate" runat="server" Text="Update" OnClick="ModuleUpdate_Click" />
            </div>
        </div>
    </form>
</body>
</html>
