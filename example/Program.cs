/*
 * Deserializes a sample update-check reply into JsonInfo, builds a tick count from a day number
 * and a time of day through raw pointer casts, and converts a Win32 error code to an HRESULT.
 */
using System;
using System.Text.Json;
using AutoUpdate.Scripts;

// Runs a few of the library's jobs on its own input and prints what came back.
unsafe
{
   string reply = "{\"code\":\"200\",\"message\":\"ok\",\"version_name\":\"2.1.0\",\"version_code\":\"210\","
      + "\"manifests\":[{\"name\":\"core\"},{\"name\":\"audio\"}]}";
   JsonInfo info = JsonSerializer.Deserialize<JsonInfo>(reply, new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
   Console.WriteLine($"update reply: code {info.Code}, version {info.Version_name} ({info.Version_code}), {info.Manifests.Count} manifests");

   int day = 738000;
   // 3723 seconds is 1 h 2 min 3 s, the 01:02:03 shown in the message below.
   long timeOfDay = 3723 * Module1.TicksPerSecond(), ticks;
   Module1.InitDateTimeWithDst((boost.date_time.DateTimeWithDst*)&ticks, (boost.gregorian.GregorianDate*)&day,
      (boost.posix_time.time_duration*)&timeOfDay, boost.date_time.dst_flags.not_dst);
   Console.WriteLine($"day {day} at 01:02:03 is tick {ticks}");

   uint error = 5;
   Console.WriteLine($"Win32 error {error} is HRESULT 0x{Module1.HRESULT_FROM_WIN32(error):X8}");
}
