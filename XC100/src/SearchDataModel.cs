using System;

/// <summary>
/// Query values for the detection data (Zeus.prx). Only the fields the lookup compares are kept.
/// </summary>
public class SearchDataModel
{
    public class Filter
    {
        public string Model;
        public string Lead;
        public string UseDirection;     //USE_DIRECTION_EN_TXT
        public string MotorDirection;   //MOTOR_DIRECTION_TXT

        public Filter(DateTime startTime, DateTime endTime, string controller, string model, string lead,
            string stroke, string load, string useDirection, string motorDirection, string controlMethod,
            string testResult, bool allData)
        {
            Model = model;
            Lead = lead;
            UseDirection = useDirection;
            MotorDirection = motorDirection;
        }
    }
}
