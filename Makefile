# Builds the program, the stand-ins and the tests; runs the tests and the program on the stand-in
# host (stubs/host.sh). Needs the .NET SDK, mono-complete, gcc, python3 and, for the tests, xvfb
# with xauth.
APP = src/FlashAirTool/bin/Debug/net48
TESTS = tests/FlashAirTool.Tests/bin/Debug/net48
WLANAPI = stubs/wlanapi

.PHONY: build test run

build:
	gcc -Wall -Wextra -shared -fPIC -o $(WLANAPI)/libwlanapi.so $(WLANAPI)/wlanapi.c
	cp $(WLANAPI)/libwlanapi.so $(WLANAPI)/libWlanapi.so
	cp $(WLANAPI)/libwlanapi.so $(WLANAPI)/libkernel32.so
	dotnet build tests/FlashAirTool.Tests
	# mcs, not the SDK's compiler: that one hides the interface, which is marked [TypeIdentifier].
	mcs -target:library -r:$(APP)/FlashAirTool.exe -out:$(APP)/WScriptShell.dll stubs/WScriptShell/WScriptShell.cs
	cp $(APP)/WScriptShell.dll $(TESTS)/

test: build
	xvfb-run -a stubs/host.sh mono $(TESTS)/xunit.console.exe $(TESTS)/FlashAirTool.Tests.dll -noshadow -parallel none -xml $(TESTS)/results.xml
	sed -n 's/.*<assembly [^>]* passed="\([0-9]*\)" failed="\([0-9]*\)".*/\1 passed, \2 failed/p' $(TESTS)/results.xml

run: build
	stubs/host.sh mono $(APP)/FlashAirTool.exe
