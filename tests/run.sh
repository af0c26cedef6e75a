#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono (needs Firebird on localhost:3050 and a display).
# The console runner is copied beside the tests, so that the program finds its files beside the running executable.
# With arguments (e.g. -class X, -method Y) they go to one run of the console runner. Without, every test class runs
# in a Mono process of its own, and a class whose process Mono ended by a crash in its native libraries (libgdiplus,
# X11; now and then while the program's windows run on several threads) runs once more, so the crash does not end
# the classes after it; so does a class in which a test hung (its thread dump stays in the log; a second hang fails);
# at the end one summary adds up all classes.
set -eu
cd "$(dirname "$0")/.."
# Mono's X11 input method breaks when windows run on several threads (XFilterEvent crashes): the tests go without it
export MONO_IOMAP=all MONO_WINFORMS_XIM_STYLE=disabled
# After a native crash Mono's own crash report forks gdb; with the heap broken that fork can wait forever (until the
# class timeout below): without it Mono writes its native and managed stacks and ends at once
export MONO_DEBUG=no-gdb-backtrace
dotnet build tests/gartaria.tests.csproj -c Release -nologo -v q
out=tests/bin/Release/net48
bash stubs/fb_client_trees.sh "$out"
cp ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe* ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.runner.*.dll "$out"/
klassen=$(grep -l "\[Fact\]\|\[Theory\]" tests/*.cs | xargs -n1 basename | sed 's/\.cs$//')
cd "$out"
if [ $# -gt 0 ]; then
  exec mono xunit.console.exe gartaria.tests.dll -parallel none "$@"
fi
total=0; errors=0; failed=0; skipped=0
for klasse in $klassen; do
  for versuch in 1 2; do
    rc=0
    timeout -k 10 600 mono xunit.console.exe gartaria.tests.dll -parallel none -class "ns_gartaria.tests.$klasse" > run_klasse.log 2>&1 || rc=$?
    cat run_klasse.log
    summary=$(grep -E "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+" run_klasse.log | tail -n 1 || true)
    if [ -z "$summary" ]; then
      echo "$klasse: Mono ended with code $rc before the tests were done"
    elif [ "$versuch" = 1 ] && grep -q "Der Test ist haengen geblieben" run_klasse.log; then
      echo "$klasse: a test hung (thread dump above); the class runs once more"
    else
      break
    fi
  done
  if [ -z "$summary" ]; then errors=$((errors + 1)); continue; fi
  read -r t e f s <<<"$(sed -E 's/.*Total: ([0-9]+), Errors: ([0-9]+), Failed: ([0-9]+), Skipped: ([0-9]+).*/\1 \2 \3 \4/' <<<"$summary")"
  total=$((total + t)); errors=$((errors + e)); failed=$((failed + f)); skipped=$((skipped + s))
done
echo "=== TEST EXECUTION SUMMARY (all classes) ==="
echo "   gartaria.tests  Total: $total, Errors: $errors, Failed: $failed, Skipped: $skipped"
[ $((errors + failed)) -eq 0 ]
