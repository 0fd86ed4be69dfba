# Builds the Windows stand-ins (stubs/), FlyClock and its tests; runs them under Mono.
CONFIG = Debug
EXE = src/bin/$(CONFIG)/net48/FlyClock.exe
TESTS = tests/bin/$(CONFIG)/net48/FlyClock.Tests.dll
XUNIT = $(HOME)/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
export LD_LIBRARY_PATH := $(CURDIR)/stubs:$(LD_LIBRARY_PATH)

.PHONY: all build test run clean

all: build

stubs/libuser32.so: stubs/user32.c
	gcc -shared -fPIC -O2 -Wall -o $@ $< -lX11 -lpthread

stubs/libwinmm.so: stubs/winmm.c
	gcc -shared -fPIC -O2 -Wall -o $@ $<

build: stubs/libuser32.so stubs/libwinmm.so
	dotnet build src/FlyClock.csproj -c $(CONFIG) -nologo -v q

test: stubs/libuser32.so stubs/libwinmm.so
	dotnet build tests/FlyClock.Tests.csproj -c $(CONFIG) -nologo -v q
	HOME=$$(mktemp -d) xvfb-run -a -s "-screen 0 1024x768x24" mono $(XUNIT) $(TESTS) -parallel none

run: build
	mono $(EXE)

clean:
	rm -rf stubs/*.so src/bin src/obj tests/bin tests/obj
