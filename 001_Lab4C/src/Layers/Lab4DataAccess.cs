/*
 * Wraps SQL Server stored procedures for students, modules, lecturers and faculties in one class
 * of methods that each open their own connection. Read methods attach a stored-procedure command
 * to a SqlDataAdapter and return the filled DataTable. Write methods run their procedure with
 * ExecuteNonQuery and return nothing, so callers learn of a failure only through an exception.
 * Every method fetches the connection string through ConnectionString, so no connection or state
 * is kept between calls and the methods can be called in any order.
 */
using System.Data;
using System.Data.SqlClient;
using System.Web;

namespace Lab4.Layers
{
    /// <summary>
    /// Holds no fields; each public method builds, opens and closes a fresh SqlConnection on every
    /// call.
    /// </summary>
    public class Lab4DataAccess
    {
        /// <summary>
        /// Runs MC_students_get_all with no parameters and returns every row it selects; an empty
        /// result gives a table with the procedure's columns and zero rows.
        /// </summary>
        public DataTable getAllStudents()
        {
            using SqlConnection cn = new SqlConnection(ConnectionString());
            DataTable dt;
            SqlDataAdapter da = new SqlDataAdapter();
            SqlCommand cmd = new SqlCommand("MC_students_get_all", cn);
            // Every read method names its table "type"; the name matters only to code that looks
            // tables up by name, such as inside a DataSet.
            dt = new DataTable("type");

            // The connection is opened before Fill, so Fill uses it as it is and leaves it open,
            // which is why the explicit Close follows.
            cn.Open();
            da.SelectCommand = cmd;
            // CommandType is set after the command is attached to the adapter; this works because
            // the adapter holds the same command object, and the type only has to be set before
            // Fill runs.
            cmd.CommandType = CommandType.StoredProcedure;
            // If Fill throws, the Close and Dispose lines below are skipped, but the using
            // declaration still disposes the connection when the method exits.
            da.Fill(dt);
            cn.Close();
            da.Dispose();
            return dt;
        }
        public DataTable getAllModules(int int_student_num)
        {
            using SqlConnection cn = new SqlConnection(ConnectionString());
            DataTable dt;
            SqlDataAdapter da = new SqlDataAdapter();
            SqlCommand cmd = new SqlCommand("MC_modules_get_all", cn);
            dt = new DataTable("type");

            cn.Open();
            da.SelectCommand = cmd;
            cmd.CommandType = CommandType.StoredProcedure;
            // The parameter is typed explicitly as Int, unlike in the write methods, so the value
            // goes to SQL as an int with no type inference.
            cmd.Parameters.Add("@student_num", SqlDbType.Int).Value = int_student_num;
            da.Fill(dt);
            cn.Close();
            da.Dispose();
            return dt;
        }
        /// <summary>
        /// Same pattern as getAllModules, but filters by module number through
        /// MC_modules_get_single.
        /// </summary>
        public DataTable getSingleModules(int int_module_num)
        {
            using SqlConnection cn = new SqlConnection(ConnectionString());
            DataTable dt;
            SqlDataAdapter da = new SqlDataAdapter();
            SqlCommand cmd = new SqlCommand("MC_modules_get_single", cn);
            dt = new DataTable("type");

            cn.Open();
            da.SelectCommand = cmd;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@module_num", SqlDbType.Int).Value = int_module_num;
            da.Fill(dt);
            cn.Close();
            da.Dispose();
            return dt;
        }
        /// <summary>
        /// Returns what MC_modules_get_name selects for one student number; the number of rows and
        /// their columns are set by the procedure.
        /// </summary>
        public DataTable getName(int int_student_num)
        {
            using SqlConnection cn = new SqlConnection(ConnectionString());
            DataTable dt;
            SqlDataAdapter da = new SqlDataAdapter();
            SqlCommand cmd = new SqlCommand("MC_modules_get_name", cn);
            dt = new DataTable("type");

            cn.Open();
            da.SelectCommand = cmd;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@student_num", SqlDbType.Int).Value = int_student_num;
            da.Fill(dt);
            cn.Close();
            da.Dispose();
            return dt;
        }
        /// <summary>
        /// Returns what MC_modules_get_students selects for one module number.
        /// </summary>
        public DataTable getRegistered(int int_module_num)
        {
            using SqlConnection cn = new SqlConnection(ConnectionString());
            DataTable dt;
            SqlDataAdapter da = new SqlDataAdapter();
            SqlCommand cmd = new SqlCommand("MC_modules_get_students", cn);
            dt = new DataTable("type");

            cn.Open();
            da.SelectCommand = cmd;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@module_num", SqlDbType.Int).Value = int_module_num;
            da.Fill(dt);
            cn.Close();
            da.Dispose();
            return dt;
        }
        /// <summary>
        /// Inserts through MC_students_add; any key generation or duplicate check happens in the
        /// procedure, and a SQL error reaches the caller as a SqlException.
        /// </summary>
        public void addStudent(string first_name, string last_name)
        {
            using SqlConnection cn = new SqlConnection(ConnectionString());

            SqlCommand cmd = new SqlCommand("MC_students_add", cn);
            cmd.CommandType = CommandType.StoredProcedure;
            // AddWithValue infers the SQL type from the .NET value, so strings are sent as
            // nvarchar; a null string counts as not supplied, and the call fails unless the
            // procedure declares a default.
            cmd.Parameters.AddWithValue("@first_name", first_name);
            cmd.Parameters.AddWithValue("@last_name", last_name);
            cn.Open();
            // The connection is opened only after all parameters are set, so it stays open just
            // for the execution.
            cmd.ExecuteNonQuery();
            cn.Close();
            cmd.Dispose();
            cn.Dispose();
        }
        /// <summary>
        /// Same as addStudent, with an added email parameter for MC_lecturer_add.
        /// </summary>
        public void addLecturer(string first_name, string last_name, string email)
        {
            using SqlConnection cn = new SqlConnection(ConnectionString());

            SqlCommand cmd = new SqlCommand("MC_lecturer_add", cn);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@first_name", first_name);
            cmd.Parameters.AddWithValue("@last_name", last_name);
            cmd.Parameters.AddWithValue("@email", email);
            cn.Open();
            cmd.ExecuteNonQuery();
            cn.Close();
            cmd.Dispose();
            cn.Dispose();
        }
        /// <summary>
        /// The student number is the key for MC_students_update; the affected-row count from
        /// ExecuteNonQuery is discarded, so a number that matches no row raises no error.
        /// </summary>
        public void updateStudent(int student_num, string first_name, string last_name)
        {
            using SqlConnection cn = new SqlConnection(ConnectionString());
            
            SqlCommand cmd = new SqlCommand("MC_students_update", cn);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@student_num", student_num);
            cmd.Parameters.AddWithValue("@first_name", first_name);
            cmd.Parameters.AddWithValue("@last_name", last_name);
            cn.Open();
            cmd.ExecuteNonQuery();
            cn.Close();
            cmd.Dispose();
            cn.Dispose();
        }
        /// <summary>
        /// Same shape as updateStudent, keyed by lect_num, for MC_lecturer_update.
        /// </summary>
        public void updateLecturer(int lect_num , string first_name, string last_name, string email)
        {
            using SqlConnection cn = new SqlConnection(ConnectionString());

            SqlCommand cmd = new SqlCommand("MC_lecturer_update", cn);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@lect_num", lect_num);
            cmd.Parameters.AddWithValue("@first_name", first_name);
            cmd.Parameters.AddWithValue("@last_name", last_name);
            cmd.Parameters.AddWithValue("@email", email);
            cn.Open();
            cmd.ExecuteNonQuery();
            cn.Close();
            cmd.Dispose();
            cn.Dispose();
        }
        /// <summary>
        /// Unlike getAllModules, takes no student number and calls a different procedure,
        /// MC_module_get_all.
        /// </summary>
        public DataTable getAllModule()
        {
            using SqlConnection cn = new SqlConnection(ConnectionString());
            DataTable dt;
            SqlDataAdapter da = new SqlDataAdapter();
            SqlCommand cmd = new SqlCommand("MC_module_get_all", cn);
            dt = new DataTable("type");

            cn.Open();
            da.SelectCommand = cmd;
            cmd.CommandType = CommandType.StoredProcedure;
            da.Fill(dt);
            cn.Close();
            da.Dispose();
            return dt;
        }
        /// <summary>
        /// Returns every row from MC_lecturer_get_all, with no filter.
        /// </summary>
        public DataTable getAllLecturer()
        {
            using SqlConnection cn = new SqlConnection(ConnectionString());
            DataTable dt;
            SqlDataAdapter da = new SqlDataAdapter();
            SqlCommand cmd = new SqlCommand("MC_lecturer_get_all", cn);
            dt = new DataTable("type");

            cn.Open();
            da.SelectCommand = cmd;
            cmd.CommandType = CommandType.StoredProcedure;
            da.Fill(dt);
            cn.Close();
            da.Dispose();
            return dt;
        }
        /// <summary>
        /// Returns every row from MC_Faculty_get_all, with no filter.
        /// </summary>
        public DataTable getAllFaculty()
        {
            using SqlConnection cn = new SqlConnection(ConnectionString());
            DataTable dt;
            SqlDataAdapter da = new SqlDataAdapter();
            SqlCommand cmd = new SqlCommand("MC_Faculty_get_all", cn);
            dt = new DataTable("type");

            cn.Open();
            da.SelectCommand = cmd;
            cmd.CommandType = CommandType.StoredProcedure;
            da.Fill(dt);
            cn.Close();
            da.Dispose();
            return dt;
        }
        public void updateModule(int module_num, string module_code, int fc_num, int lc_num)
        {
            using SqlConnection cn = new SqlConnection(ConnectionString());

            SqlCommand cmd = new SqlCommand("MC_module_update", cn);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@module_num", module_num);
            cmd.Parameters.AddWithValue("@module_code", module_code);
            // The C# names fc_num and lc_num feed the procedure parameters @faculty_num and
            // @lect_num; only the names after @ must match the procedure.
            cmd.Parameters.AddWithValue("@faculty_num", fc_num);
            cmd.Parameters.AddWithValue("@lect_num", lc_num);
            cn.Open();
            cmd.ExecuteNonQuery();
            cn.Close();
            cmd.Dispose();
            cn.Dispose();
        }
        /// <summary>
        /// Inserts through MC_module_add; faculty and lecturer numbers are passed as ints, and
        /// whether they must already exist is up to the database.
        /// </summary>
        public void addModule(string module_code, int faculty_num, int lect_num)
        {
            using SqlConnection cn = new SqlConnection(ConnectionString());

            SqlCommand cmd = new SqlCommand("MC_module_add", cn);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@module_code", module_code);
            cmd.Parameters.AddWithValue("@faculty_num", faculty_num);
            cmd.Parameters.AddWithValue("@lect_num", lect_num);
            cn.Open();
            cmd.ExecuteNonQuery();
            cn.Close();
            cmd.Dispose();
            cn.Dispose();
        }

        public string ConnectionString()
        {
            // Read from the application configuration's connectionStrings section on every call;
            // if no entry named DBConnection exists, the indexer returns null and this line throws
            // NullReferenceException.
            return System.Configuration.ConfigurationManager.ConnectionStrings["DBConnection"].ConnectionString;
        }
    }
}
