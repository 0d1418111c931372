#!/bin/bash
# A pick, then a cancel, each checked in OutlooK_Contact.dat.
exe=bin/Debug/net48/ContactExporter.exe
out=bin/Debug/net48/OutlooK_Contact.dat
pass=0
fail=0
printf 'Ann\t555-0101\tann@example.com\nBob\t555-0202\n' > Contacts.txt
run()
{
    rm -f $out
    timeout 60 mono $exe &
    timeout 60 xdotool search --sync --onlyvisible --name 'Choose Contact' windowfocus
    xdotool key $1
    wait
    if [ "$(cat $out)" = "$2" ]; then pass=$((pass + 1)); else fail=$((fail + 1)); fi
}
run "End Up Return" $'ann@example.com\nAnn'
run Escape 'No_data!'
rm Contacts.txt
echo "$pass passed, $fail failed"
[ $fail = 0 ]
