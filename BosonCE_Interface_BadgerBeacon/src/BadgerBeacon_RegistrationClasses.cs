/*
 * Holds per-meter registration records keyed by account ID and service point ID joined with a
 * slash. if_Registration_Dict adds, checks and fetches records under that key in a static
 * dictionary, so all instances share one table and each new instance starts it empty.
 */
using System;
using System.Collections.Generic;

namespace GarbeVel {
    class if_Registration

    {

        public if_Registration(string s_Account_ID,
            string s_Service_Point_ID,
            int    i_Reading_Val,
            DateTime d_Registration_Date,
            char     c_Read_Status,
            char     c_Read_Method)
        {
            s_account_id             = s_Account_ID ;
            s_service_point_id       = s_Service_Point_ID ;
            i_reading_val            = i_Reading_Val ;
            c_read_status            = c_Read_Status;
            c_read_method            = c_Read_Method ;
            d_registration_date      = d_Registration_Date ;
        }

        public string   s_account_id = "";
        public string   s_service_point_id = "";
        public int      i_reading_val;
        public DateTime d_registration_date = new DateTime(1970, 1, 1, 0, 0, 0);
        public char     c_read_status       = 'N';
        public char     c_read_method       = 'N';
    }

    class if_Registration_Dict
    {
        public if_Registration_Dict()
        {
            registration_dict = new Dictionary<string, if_Registration>();
        }

      
         /// <summary>
         /// Key example: account 123 with service point 01 gives 123/01. Dictionary.Add throws
         /// ArgumentException when the same pair is added twice.
         /// </summary>
         public void Add_To_List(string s_Account_ID, string s_Service_Point_ID, if_Registration if_registration)
         {
            string s_dict_key;
            s_dict_key = s_Account_ID + "/" + s_Service_Point_ID;
            registration_dict.Add(s_dict_key,if_registration);
         }

        public bool KeyExists(string s_Account_ID, string s_Service_Point_ID)
        {
            string s_dict_key;
            bool b_retval;
            s_dict_key = s_Account_ID + "/" + s_Service_Point_ID;
            b_retval = registration_dict.ContainsKey(s_dict_key);
            return b_retval;
        }


        /// <summary>
        /// Returns null when no record exists for the pair.
        /// </summary>
        public if_Registration GetRegistration(string s_Account_ID, string s_Service_Point_ID)
        {
            string s_dict_key;
            s_dict_key = s_Account_ID + "/" + s_Service_Point_ID;
            if_Registration if_registration = null;

            if (KeyExists(s_Account_ID, s_Service_Point_ID))
            {
                if_registration = registration_dict[s_dict_key];
            }
            return if_registration;
        }

        /// <summary>
        /// Static, so the table is shared by every instance and replaced with an empty one by each
        /// constructor.
        /// </summary>
        public static Dictionary<string, if_Registration> registration_dict;
    }

       
}
