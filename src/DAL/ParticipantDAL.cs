/*
 * Wraps three stored procedures, whose names come from Database, for adding a participant,
 * checking whether one exists and listing all of them. Each method gets its connection from
 * Database.CreateOleDbConnection inside a using block, so the connection is disposed when the
 * method returns. The connection, command, adapter, DataSet, procedure name and return value are
 * kept in fields that every call overwrites, so they only ever hold the objects of the latest
 * call.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace VisitorManagementSystem.DAL
{
    class ParticipantDAL
    {
        private OleDbConnection connection;
        private OleDbCommand command;
        private OleDbDataAdapter adapter;
        private DataSet ds;
        private String spName;
        private int returnVal;

        /// <summary>
        /// Runs the add procedure, then reads the new record's identity on the same open connection
        /// and returns it, or -1 when that query yields null.
        /// </summary>
        public int DAL_AddParticipant(string companyName, string fName, string lName, string position, string telNo,string emailAdd, string location, string companyWebsite)
        {
            this.spName = Database.spNameADD;
            this.returnVal = -1;

            using (this.connection = Database.CreateOleDbConnection())
            {
                #region add record
                this.command = new OleDbCommand();
                this.command.CommandText = this.spName;
                this.command.CommandType = CommandType.StoredProcedure;

                // OleDb binds parameters by position rather than by name, so the order of these
                // Add calls must match the procedure's parameter order.
                this.command.Parameters.Add(new OleDbParameter("?Participant_CompanyName", companyName));
                this.command.Parameters.Add(new OleDbParameter("?Participant_FName", fName));
                this.command.Parameters.Add(new OleDbParameter("?Participant_LName", lName));
                this.command.Parameters.Add(new OleDbParameter("?Participant_Position", position));
                this.command.Parameters.Add(new OleDbParameter("?Participant_TelNo", telNo));
                this.command.Parameters.Add(new OleDbParameter("?Participant_EmailAdd", emailAdd));
                this.command.Parameters.Add(new OleDbParameter("?Participant_Location", location));
                this.command.Parameters.Add(new OleDbParameter("?Participant_CompWebsite", companyWebsite));
                // The registration time is sent as text in the current culture's format, not as a
                // DateTime value.
                this.command.Parameters.Add(new OleDbParameter("?Participant_DateTimeRegistered", DateTime.Now.ToString()));
                this.command.Connection = this.connection;
                this.connection.Open();

                // The scalar result of the insert is discarded; only the identity query below
                // supplies the return value.
                this.command.ExecuteScalar();
                #endregion
                #region get id of added record
                // @@IDENTITY is tracked per connection, so this query must run on the connection
                // that did the insert and before the using block closes it.
                this.command = new OleDbCommand();
                this.command.CommandText = "SELECT @@IDENTITY";
                this.command.Connection = this.connection;

                object result = this.command.ExecuteScalar();
                if (result != null)
                    this.returnVal = (int)result; 
                else
                    this.returnVal = -1;
                #endregion
            }
            
            return this.returnVal;
        }

        /// <summary>
        /// Returns true when the procedure yields at least one row for the given company, first
        /// name, last name and location; returning from inside the using block still disposes the
        /// connection.
        /// </summary>
        public bool DAL_CheckIfExistParticipant(string companyName, string fName, string lName,  string location)
        {
            this.spName = Database.spNameCheckIfExist;

            using (this.connection = Database.CreateOleDbConnection())
            {
                this.command = new OleDbCommand();
                this.command.CommandText = this.spName;
                this.command.CommandType = CommandType.StoredProcedure;
                this.command.Parameters.Add(new OleDbParameter("?Participant_CompanyName", companyName));
                this.command.Parameters.Add(new OleDbParameter("?Participant_FName", fName));
                this.command.Parameters.Add(new OleDbParameter("?Participant_LName", lName));
                this.command.Parameters.Add(new OleDbParameter("?Participant_Location", location));
                this.command.Connection = this.connection;
                this.connection.Open();

                OleDbDataReader reader = this.command.ExecuteReader();
                return reader.HasRows;
                
            }
        }

        /// <summary>
        /// Fills a new DataSet from the get-all procedure and returns it; the connection is never
        /// opened here because Fill opens a closed connection itself and closes it again.
        /// </summary>
        public DataSet DAL_GetALLParticipants()
        {
            this.spName = Database.spNameGETALL;

            this.command = new OleDbCommand();
            this.adapter = new OleDbDataAdapter();
            this.ds = new DataSet();

            using (this.connection = Database.CreateOleDbConnection())
            {
                this.command.CommandType = CommandType.StoredProcedure;
                this.command.CommandText = spName;
                this.command.Connection = this.connection;
                this.adapter.SelectCommand = this.command;
                this.adapter.Fill(this.ds);
            }
            return this.ds;
        }
    }
}
