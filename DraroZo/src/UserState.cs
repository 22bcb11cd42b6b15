/*
 * Holds a user's state value and two text strings, which the constructor sets to eStates.unknown
 * and empty strings; Ptfm starts at zero.
 */
using System;
using DraroZo.Properties;
using OBRITO;

namespace DraroZo
{
    public class UserState
    {
        public UserState() 
        {
            States = eStates.unknown;
            Status = String.Empty;
            StatusBarLabel = String.Empty;
        }
        public eStates States{get;set;}
        public string Status{get;set;}
        public string StatusBarLabel{get;set;}
        public byte Ptfm { get; set; }
    }

}
