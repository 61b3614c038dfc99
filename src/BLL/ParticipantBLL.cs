/*
 * Holds one participant's details in settable string properties and hands them to a data-access
 * object for an add or a duplicate check, or fetches every participant. Each operation creates its
 * own ParticipantDAL, forwards the properties it needs, and returns the data layer's result
 * unchanged. Any exception is caught, reported through Common.FuncShowErrorMsg with the shared
 * title, and replaced by a failure value: -1, false or null. Callers set the properties first,
 * since the methods read them at call time and the fields start as null.
 */
using System;
using System.Linq;

namespace VisitorManagementSystem.BLL
{
    class ParticipantBLL
    {
        public const string ErrMsgDBStandard = "Unable to complete transaction with the database.";
        /// <summary>
        /// Passed as the title argument in every error report of this class.
        /// </summary>
        public const string ErrMsgDBTitle = "Database Transaction Failed";

        /// <summary>
        /// Backing fields for the public properties; each starts as null, and that null reaches the
        /// data layer for any property not set before a call.
        /// </summary>
        string _ParticipantID;
        string _CompanyName;
        string _FName;
        string _LName;
        string _Position;
        string _TelNo;
        string _EmailAdd;
        string _Location;
        string _CompanyWebsite;
        string _Inquiry;

        public string ParticipantID
        {
            get { return _ParticipantID; }
            set { _ParticipantID = value; }
        }
        public string CompanyName
        {
            get { return _CompanyName; }
            set { _CompanyName = value; }
        }
        public string FirstName
        {
            get { return _FName; }
            set { _FName = value; }
        }
        public string LastName
        {
            get { return _LName; }
            set { _LName = value; }
        }
        public string Position
        {
            get { return _Position; }
            set { _Position = value; }
        }
        public string TelephoneNum
        {
            get { return _TelNo; }
            set { _TelNo = value; }
        }
        public string EmailAdd
        {
            get { return _EmailAdd; }
            set { _EmailAdd = value; }
        }
        public string Location
        {
            get { return _Location; }
            set { _Location = value; }
        }
        public string CompanyWebSite
        {
            get { return _CompanyWebsite; }
            set { _CompanyWebsite = value; }
        }
        public string Inquiry
        {
            get { return _Inquiry; }
            set { _Inquiry = value; }
        }


        /// <summary>
        /// Adds Participant
        /// </summary>
        /// <returns>Returns the result of adding the participant, or -1 on failure</returns>
        public Int32 ADDParticipants()
        {
            DAL.ParticipantDAL pDAL = new VisitorManagementSystem.DAL.ParticipantDAL();
            try
            {
                // Sends eight properties in this fixed order; ParticipantID and Inquiry are not
                // sent. The data layer's integer comes back unchanged.
                return pDAL.DAL_AddParticipant(this.CompanyName, this.FirstName, this.LastName, this.Position, this.TelephoneNum, this.EmailAdd, this.Location, this.CompanyWebSite);
            }
            catch (System.Data.OleDb.OleDbException oleDbException)
            {
                // The OleDbException catch must stay before the general one, since C# rejects a
                // catch that follows one for a base type. The detail names the declaring class,
                // not the method, so it reads "OleDB Exception from
                // VisitorManagementSystem.BLL.ParticipantBLL" followed by the message on a new
                // line.
                Common.FuncShowErrorMsg("Unable to Add participant", "OleDB Exception from  " + System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.ToString() + "\r\nMessage: " + oleDbException.Message, ErrMsgDBTitle);
                // -1 is the failure value returned after the report.
                return -1;
            }
            catch (Exception e)
            {
                Common.FuncShowErrorMsg("Unable to Add participant", "System Exception from  " + System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.ToString() + "\r\nMessage: " + e.Message, ErrMsgDBTitle);
                return -1;
            }
        }




        /// <summary>
        ///Checks whether the participant already exists.
        /// </summary>
        /// <returns>Result of the existence check (False on failure)</returns>
        public bool CHECKIFEXISTParticipants()
        {
            DAL.ParticipantDAL partDAL = new VisitorManagementSystem.DAL.ParticipantDAL();

            try
            {
                // Matching is on company, first name, last name and location only; the other
                // properties play no part.
                return  partDAL.DAL_CheckIfExistParticipant(this.CompanyName, this.FirstName, this.LastName, this.Location);
            }
            catch (System.Data.OleDb.OleDbException oleDbException)
            {
                Common.FuncShowErrorMsg("Unable to Check participant", "OleDB Exception from  " + System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.ToString() + "\r\nMessage: " + oleDbException.Message, ErrMsgDBTitle);
                // False is also the no-match result, so a false return can mean either that no
                // such participant was found or that the check failed.
                return false;
            }
            catch (Exception e)
            {
                Common.FuncShowErrorMsg("Unable to Check participant", "System Exception from  " + System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.ToString() + "\r\nMessage: " + e.Message, ErrMsgDBTitle);
                return false;
            }
        }


        /// <summary>
        ///Retrieve all participants.
        /// </summary>
        /// <returns>Dataset of All participants</returns>
        public System.Data.DataSet GETALLParticipants()
        {
            DAL.ParticipantDAL pDAL = new VisitorManagementSystem.DAL.ParticipantDAL();

            try
            {
                // Reads no properties, so it works on an object whose fields were never set.
                return pDAL.DAL_GetALLParticipants();
            }
            catch (System.Data.OleDb.OleDbException oleDbException)
            {
                Common.FuncShowErrorMsg("Unable to get all Participants.", "OleDB Exception from  " + System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.ToString() + "\r\nMessage: " + oleDbException.Message, ErrMsgDBTitle);
                // Callers must test for null before reading tables from the result.
                return null;
            }
            catch (Exception e)
            {
                Common.FuncShowErrorMsg("Unable to get all Participants.", "System Exception from  " + System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.ToString() + "\r\nMessage: " + e.Message, ErrMsgDBTitle);
                return null;
            }
        }
    }
}
