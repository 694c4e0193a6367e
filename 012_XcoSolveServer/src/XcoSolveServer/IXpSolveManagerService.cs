/*
 * Defines the serializable messages of the solve contract: an engine kind, the parameters naming
 * the engine and its files, and the result returned after a run.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lanbevel.XpSolveManager.ServiceContract
{
    /// <summary>
    /// Unknown is the first member, so it is the value an EngineParam holds until EngineType is
    /// set.
    /// </summary>
    public enum EngineType
    {
        Unknown,

        ENGINE_SP_32,
        ENGINE_SP_64,
        ENGINE_DP_32,
        ENGINE_DP_64,
        JALRIVEL5_1,
        SWMM5_1
    };

    /// <summary>
    /// Only properties marked DataMember cross the service boundary; the parameterless constructor
    /// leaves every path null until the caller fills it.
    /// </summary>
    [DataContract]
    public class EngineParam
    {
        [DataMember]
        public EngineType EngineType { get; set; }
        [DataMember]
        public string EnginePath { get; set; }
        [DataMember]
        public string InputFile { get; set; }
        [DataMember]
        public string ReportFile { get; set; }
        [DataMember]
        public string BinaryOutputFile { get; set; }
        [DataMember]
        public string JalriVelIniFile { get; set; }

        public EngineParam()
        {
        }
    };

    [DataContract]
    public class SolveResults
    {
        [DataMember]
        public bool Result { get; set; }
        [DataMember]
        public string FileName { get; set; }
        [DataMember]
        public string Messages { get; set; }
        [DataMember]
        public DateTime TimeStarted { get; set; }
        [DataMember]
        public DateTime TimeCompleted { get; set; }
        [DataMember]
        public string ResultFiles { get; set; }

        public SolveResults()
        {// empty constructor is required parameterless constructor is required for service communication 
        }
    }
}
