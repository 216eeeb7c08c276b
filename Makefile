# make test  - builds everything (the stand-in game, the editor, its stand-ins, the tests) and runs
#              the tests under Mono inside Xvfb
# make game  - builds and starts the stand-in game (stop it with Ctrl+C)
# make run   - builds and starts the editor under Mono (inside Xvfb when there is no display)
export MONO_IOMAP := all
XVFB := $(if $(DISPLAY),,xvfb-run -a)
PACKAGES = $(shell dotnet nuget locals global-packages --list | sed 's/^global-packages: //')

build:
	mkdir -p bin
	gcc -O2 -o bin/standin_game stubs/game/standin_game.c
	dotnet build tests/Nobu13.Tests/Nobu13.Tests.csproj

test: build
	xvfb-run -a mono $(PACKAGES)/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe bin/Nobu13.Tests.dll

game: build
	bin/standin_game

run: build
	$(XVFB) mono bin/Nobu13.exe

.PHONY: build test game run
