/*
 * Plain record of one MQTT message with its topic and payload, and its creation time stored in two
 * forms.
 */
using System;

namespace MySQLAccess.PGModels;

public class MqttMonitorDatum
{
    public long Id { get; set; }

    public string? Payload { get; set; }

    public string? Topic { get; set; }

    public long? Createtime { get; set; }

    public DateTime? CreatetimeD { get; set; }
}
