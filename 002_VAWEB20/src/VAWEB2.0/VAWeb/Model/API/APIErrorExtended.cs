/*
 * Describes an error response as a nested schema rather than as plain values. The root names a
 * type, its required keys and a Properties block. Each entry in that block carries its own type
 * plus a pattern, description or example. Only Status holds its example as an int; every other
 * example is text.
 */
using System.Collections.Generic;

namespace Model
{
    public class APIErrorExtended
    {
        public string type { get; set; }
        public List<string> required { get; set; }
        public Properties properties { get; set; }
    }
    public class Code
    {
        public string type { get; set; }
        public string pattern { get; set; }
        public string example { get; set; }
    }
    public class Errors
    {
        public string type { get; set; }
        public string description { get; set; }
        public Items items { get; set; }
    }
    public class Field
    {
        public string type { get; set; }
        public string description { get; set; }
        public string example { get; set; }
    }
    public class Items
    {
        public string type { get; set; }
        public Properties properties { get; set; }
    }
    public class Message
    {
        public string type { get; set; }
        public string example { get; set; }
    }
    /// <summary>
    /// Errors points to Items, whose properties are again a Properties, so the shape is recursive
    /// and an error list can contain further error lists.
    /// </summary>
    public class Properties
    {
        public Code code { get; set; }
        public Status status { get; set; }
        public Message message { get; set; }
        public TraceId traceId { get; set; }
        public Field field { get; set; }
        public Errors errors { get; set; }
    }

    /// <summary>
    /// Declares no members.
    /// </summary>
    public class Root
    {
    }

    public class Status
    {
        public string type { get; set; }
        public int example { get; set; }
    }

    public class TraceId
    {
        public string type { get; set; }
        public string example { get; set; }
    }
}
