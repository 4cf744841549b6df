// Stand-in for the phone: launches GPhoneHub and reads "tap TEXT", "type NAME TEXT" and "back"
// from standard input, a command a line, printing the screen after each.
using System;
using Microsoft.Phone;

var phone = Device.Launch<GPhoneHub.App>();
Console.WriteLine(phone.Screen());
string line;
while (!phone.Closed && (line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', 3);
    if (words[0] == "back")
        phone.Back();
    else if (!(words[0] == "tap" ? words.Length > 1 && phone.Tap(line.Substring(4)) : words[0] == "type" && words.Length == 3 && phone.Type(words[1], words[2])))
        Console.WriteLine("not done: " + line + " (commands: tap TEXT, type NAME TEXT, back)");
    Console.WriteLine(phone.Closed ? "(the app closed)" : phone.Screen());
}
