# Feeds typed frames to the start; each check looks for what a job prints.
dotnet build -v q -warnaserror || exit 1
pass=0 fail=0
check() {
    echo "$3" | tr , '\n' | dotnet run --no-build | tr '\n' '|' | grep -q "$2" && pass=$((pass + 1)) || { fail=$((fail + 1)); echo "FAILED: $1"; }
}
walk() { yes $1 | head -n $2 | tr '\n' ,; }
check menu "s True.*s False.*Canvas" openOptions,closeOptions,StartGame
check exit "s True[^|]*|[^|]*|$" openOptions,Exit,closeOptions
check pause "u True.*r True|.*r False|.*Player True (0, 0, 0).*MainMenu" StartGame,Vertical=1,Escape,Escape,Restart,ExitMenu
check look "(0.17, 0, 0.17) (0, -8.33, 0)|Head[^|]*(-50" "StartGame,Vertical=1 Horizontal=1 Mouse_X=-2 Mouse_Y=30"
check box "+|.*Взять.*-0.5).*x True (-0, 1, -2.17" "StartGame,,Mouse_X=43.2,E,Vertical=1,-E,Vertical=1,E,Mouse_Y=30 -E,Vertical=1"
check melon "40:1|" "StartGame,$(walk Vertical=1 4)"
check door "40:40|.*Door False" "StartGame,$(walk Vertical=1 260)"
check shut "43.67).*Door True" "StartGame,$(walk Horizontal=1 6)$(walk Vertical=1 250)$(walk Horizontal=-1 6)$(walk Vertical=1 12)"
echo "$pass passed, $fail failed"
[ $fail = 0 ]
